/*
 * Prepares the data containers (CDCs) of parts and groups before they are created on a screen. A
 * part either gets first-time defaults or is repainted from the part currently chosen in the part
 * library. PreCreateEntityForGroupComponent walks a group's children and uses each CDC's
 * IsInitialized flag to choose between the SET_COMMON_DELAULT_VALUES and PAINT_SELECTED_METER_PART
 * actors of PreCreateEntity, then hands a clone of each child's CDC to SetImageProperties.
 * PreCreateEntity fills defaults, sizes bitmap parts from their picture, or copies settings from
 * the library object. The groupComp field is shared: PreCreateEntityForGroupComponent sets it, and
 * the indicator and thermometer repaint path of PreCreateEntity writes the OFF image ID into it.
 */
using System.Drawing;
using Data.Core;
using WindOINV3.CDC;
using WindOINV3.Common;
using WindOINV3.Data.DataObjects;
using WindOINV3.Data.DataObjects.ShapeComponents;
using WindOINV3.ProjectDB;
using WindOINV3.RepManager;
using WindOINV4.TagManager;

namespace WindOINV3
{
    public partial class WNVScreenEntityManager
    {
        /// <summary>
        /// Copies a selector switch's look onto destCDC. Colours, patterns and knob colour come
        /// from the CDC returned by GetSourceCDCAndSetImageForDestCDC. Magnification, text style,
        /// font width, selection state, font size index and the composite ON/OFF image IDs come
        /// from defaultSrcCDC. Font name and index go through GetFontNameAndFontIndex with the
        /// chosen source. destCDC, defaultSrcCDC and the chosen source are cast to PartImageCDC or
        /// PartDataCDC without a check, so a CDC of another kind throws InvalidCastException.
        /// </summary>
        private void GetSetLastSelectedPropetiesForSelectorSwitch(PartLabelCDC defaultSrcCDC, PartLabelCDC destCDC, PartLabelCDC optionsSrcCDC)
        {
            PartLabelCDC srcCDC = GetSourceCDCAndSetImageForDestCDC(defaultSrcCDC, optionsSrcCDC, destCDC);
            // The style string depends on the default container's selector switch list. If entry 2
            // has no composite OFF image (ID 0) the style is R-RETURN. Otherwise, if entry 3 has
            // none, it is L-RETURN. Only when both have an image is it NO-RETURN. Index 3 is read
            // only when entry 2 has an image.
            if (((PartImageCDC)m_defaultPropertiesContainerCDC.SelectorSwitchCDCList[2]).CompositeOFFImageID == 0)
            {
                RepresentationManager.Default.PStyleString = "2-NOTCH R-RETURN";
            }
            else if (((PartImageCDC)m_defaultPropertiesContainerCDC.SelectorSwitchCDCList[3]).CompositeOFFImageID == 0)
            {
                RepresentationManager.Default.PStyleString = "2-NOTCH L-RETURN";
            }
            else
            {
                RepresentationManager.Default.PStyleString = "2-NOTCH NO-RETURN";
            }
            ((PartImageCDC)destCDC).OffOrFlangeForeColor = ((PartImageCDC)srcCDC).OffOrFlangeForeColor;
            ((PartImageCDC)destCDC).OffOrFlangeBackColor = ((PartImageCDC)srcCDC).OffOrFlangeBackColor;
            ((PartImageCDC)destCDC).OffOrFlangePattern = ((PartImageCDC)srcCDC).OffOrFlangePattern;
            ((PartImageCDC)destCDC).KnobColor = ((PartImageCDC)srcCDC).KnobColor;
            ((PartImageCDC)destCDC).OnOrSwitchForeColor = ((PartImageCDC)srcCDC).OnOrSwitchForeColor;
            ((PartImageCDC)destCDC).OnOrSwitchBackColor = ((PartImageCDC)srcCDC).OnOrSwitchBackColor;
            ((PartImageCDC)destCDC).OnOrSwitchPattern = ((PartImageCDC)srcCDC).OnOrSwitchPattern;
            ((PartDataCDC)destCDC).WidthMagnification = ((PartDataCDC)defaultSrcCDC).WidthMagnification;
            ((PartDataCDC)destCDC).HeightMagnification = ((PartDataCDC)defaultSrcCDC).HeightMagnification;
            ((PartDataCDC)destCDC).TextStyle = ((PartDataCDC)defaultSrcCDC).TextStyle;
            ((PartDataCDC)destCDC).FontWidth = ((PartDataCDC)defaultSrcCDC).FontWidth;
            GetFontNameAndFontIndex(srcCDC, destCDC);
            ((PartDataCDC)destCDC).IsSelected = ((PartDataCDC)defaultSrcCDC).IsSelected;
            Helper.SetFontSizeIndexForSwitchAndLamp(defaultSrcCDC, destCDC);
            ((PartImageCDC)destCDC).CompositeOFFImageID = ((PartImageCDC)defaultSrcCDC).CompositeOFFImageID;
            ((PartImageCDC)destCDC).CompositeONImageID = ((PartImageCDC)defaultSrcCDC).CompositeONImageID;
        }

        /// <summary>
        /// Copies font, spacing, alignment, writing direction, colours, style, magnification and
        /// animation from srcTextCDC to destTextCDC.
        /// </summary>
        private void GetSetLastSelectedPropertiesForText(TextCDC srcTextCDC, TextCDC destTextCDC)
        {
            destTextCDC.FontIndex = srcTextCDC.FontIndex;
            destTextCDC.FontName = srcTextCDC.FontName;
            // FontType is not copied but looked up again from the font name in the configuration
            // database, so it follows the name even if the source's own FontType differs.
            destTextCDC.FontType = ConfigurationDataBase.Default.GetFontType(srcTextCDC.FontName);
            destTextCDC.FontWidth = srcTextCDC.FontWidth;
            destTextCDC.FontSizeIndex = srcTextCDC.FontSizeIndex;
            destTextCDC.LineSpacing = srcTextCDC.LineSpacing;
            // The Windows font is assigned the result of Clone rather than the source's reference;
            // a null WinFontCDC on the source throws NullReferenceException here.
            destTextCDC.WinFontCDC = (WindowsFontCDC)srcTextCDC.WinFontCDC.Clone();
            destTextCDC.TextAlignHorizontal = srcTextCDC.TextAlignHorizontal;
            destTextCDC.TextAlignVertical = srcTextCDC.TextAlignVertical;
            destTextCDC.VerticalWriting = srcTextCDC.VerticalWriting;
            destTextCDC.ClrText = srcTextCDC.ClrText;
            destTextCDC.TextStyle = srcTextCDC.TextStyle;
            destTextCDC.ClrBackground = srcTextCDC.ClrBackground;
            destTextCDC.ClrShadow = srcTextCDC.ClrShadow;
            destTextCDC.HeightMagnification = srcTextCDC.HeightMagnification;
            destTextCDC.WidthMagnification = srcTextCDC.WidthMagnification;
            destTextCDC.Animation = srcTextCDC.Animation;
        }

        /// <summary>
        /// Prepares each part of a group before creation, taking one of four paths chosen by the
        /// group's entity type or name. Indicators, thermometers and ratio/rate controls also
        /// prepare the group's own CDC. In the first three paths children are cast to
        /// PartObjectComponent without a check.
        /// </summary>
        public void PreCreateEntityForGroupComponent(IComponent component)
        {
            // groupComp is kept in a field because PreCreateEntity reads it on the indicator and
            // thermometer repaint path. The recursive call below replaces it with the nested
            // group, and it is not set back afterwards.
            groupComp = (GroupComponent)component;
            if (groupComp.partDataCDC.EntityType == eEntityType.ENTITY_NV3_INDICATOR || groupComp.partDataCDC.EntityType == eEntityType.ENTITY_NV3_THERMO_METER)
            {
                // IsInitialized picks the actor. The first pass loads defaults and sets the flag,
                // so every later pass repaints from the part selected in the library instead.
                if (!groupComp.partDataCDC.IsInitialized)
                {
                    Default.PreCreateEntity((PartLabelCDC)groupComp.partDataCDC, eActor.SET_COMMON_DELAULT_VALUES);
                    groupComp.partDataCDC.IsInitialized = true;
                }
                else
                {
                    Default.PreCreateEntity((PartLabelCDC)groupComp.partDataCDC, eActor.PAINT_SELECTED_METER_PART);
                }
                foreach (IComponent component2 in groupComp.ComponentList)
                {
                    // Each child is cloned, and the clone, relabelled with the group's entity
                    // type, is what SetImageProperties receives; the child's own CDC is left as it
                    // was.
                    PartLabelCDC aPartLabelCDC = (PartLabelCDC)((PartObjectComponent)component2).partDataCDC.Clone();
                    aPartLabelCDC.EntityType = groupComp.partDataCDC.EntityType;
                    Default.SetImageProperties(new PartLabelCDC(), aPartLabelCDC);
                }
                return;
            }
            // Display-style groups clone each child first. The clone therefore holds the child's
            // values from before the initialisation and key-button changes below, and it is the
            // clone that SetImageProperties receives.
            if (IsGroupComponent(groupComp, "ALARMLISTDISPLAY") || IsGroupComponent(groupComp, "ALARMLOGDISPLAY") || IsGroupComponent(groupComp, "VIDEODISPLAY") || IsGroupComponent(groupComp, "DATALOGDISPLAY") || IsGroupComponent(groupComp, "LINECHART"))
            {
                foreach (IComponent component3 in groupComp.ComponentList)
                {
                    PartLabelCDC aPartLabelCDC2 = (PartLabelCDC)((PartObjectComponent)component3).partDataCDC.Clone();
                    if (component3.ComponentType == "ALARMLISTDISPLAY" || component3.ComponentType == "ALARMLOGDISPLAY" || component3.ComponentType == "VIDEODISPLAY" || component3.ComponentType == "DATALOGDISPLAY" || component3.ComponentType == "LINECHART")
                    {
                        if (!((PartObjectComponent)component3).partDataCDC.IsInitialized)
                        {
                            Default.PreCreateEntity((PartLabelCDC)((PartObjectComponent)component3).partDataCDC, eActor.SET_COMMON_DELAULT_VALUES);
                            ((PartObjectComponent)component3).partDataCDC.IsInitialized = true;
                        }
                        else
                        {
                            Default.PreCreateEntity((PartLabelCDC)((PartObjectComponent)component3).partDataCDC, eActor.PAINT_SELECTED_METER_PART);
                        }
                        RepresentationManager.Default.SetPartCurrentName(aPartLabelCDC2.EntityType);
                        // The representation is looked up from the clone's entity type and OFF
                        // image ID. For a complex representation, the clone's OFF image ID becomes
                        // the flange representation's ID, cast to ushort.
                        RepManager.RepresentationClasses.Representation particularRepresentation = RepresentationManager.Default.RepPartsMap.GetParticularRepresentation(RepresentationManager.Default.GetPartCurrentName(), aPartLabelCDC2.OFFImageID);
                        if (particularRepresentation is RepManager.RepresentationClasses.ComplexRepresentation)
                        {
                            aPartLabelCDC2.OFFImageID = (ushort)((RepManager.RepresentationClasses.ComplexRepresentation)particularRepresentation).FlangeRepresentation.Id;
                        }
                    }
                    // In a confirm-off grouping, the key button whose key code equals the
                    // operatorKeyCode field is switched to select mode and given the address of
                    // operateDevice as its trigger device. This changes the child's real CDC, not
                    // the clone.
                    if (groupComp.partDataCDC.EntityType == eEntityType.ENTITY_NV4_CONFIRM_OFFFF_GROUPING && component3.ComponentType == "KEYBUTTON" && ((KeyButtonCDC)((PartObjectComponent)component3).partDataCDC).KeyCode == operatorKeyCode)
                    {
                        ((PartImageCDC)(KeyButtonCDC)((PartObjectComponent)component3).partDataCDC).ViewMode = eViewMode.SELECT_MODE;
                        ((PartDataCDC)(KeyButtonCDC)((PartObjectComponent)component3).partDataCDC).SReferenceOrTriggerDevice = NV3HelperFunctions.GetDeviceAddressForCDCValues(operateDevice, (Document)null);
                    }
                    Default.SetImageProperties(new PartLabelCDC(), aPartLabelCDC2);
                }
            }
            else if (groupComp.partDataCDC.EntityType == eEntityType.ENTITY_NV4_START_RATIO_RATE_CONTROL)
            {
                // Ratio/rate control groups initialise or repaint only the group's own CDC.
                // Children are cloned and passed to SetImageProperties without the entity type
                // relabelling used for indicators.
                if (!groupComp.partDataCDC.IsInitialized)
                {
                    Default.PreCreateEntity((PartLabelCDC)groupComp.partDataCDC, eActor.SET_COMMON_DELAULT_VALUES);
                    groupComp.partDataCDC.IsInitialized = true;
                }
                else
                {
                    Default.PreCreateEntity((PartLabelCDC)groupComp.partDataCDC, eActor.PAINT_SELECTED_METER_PART);
                }
                foreach (IComponent component4 in groupComp.ComponentList)
                {
                    PartLabelCDC aPartLabelCDC3 = (PartLabelCDC)((PartObjectComponent)component4).partDataCDC.Clone();
                    Default.SetImageProperties(new PartLabelCDC(), aPartLabelCDC3);
                }
            }
            else
            {
                // In any other group, nested groups are handled recursively and part objects are
                // initialised or repainted one by one. Any other component type is skipped, and
                // the group's own CDC is not touched.
                foreach (IComponent component5 in groupComp.ComponentList)
                {
                    if (component5 is GroupComponent)
                    {
                        PreCreateEntityForGroupComponent(component5);
                    }
                    else if (component5 is PartObjectComponent)
                    {
                        PartLabelCDC aPartLabelCDC4 = (PartLabelCDC)((PartObjectComponent)component5).partDataCDC.Clone();
                        if (!((PartObjectComponent)component5).partDataCDC.IsInitialized)
                        {
                            Default.PreCreateEntity((PartLabelCDC)((PartObjectComponent)component5).partDataCDC, eActor.SET_COMMON_DELAULT_VALUES);
                            ((PartObjectComponent)component5).partDataCDC.IsInitialized = true;
                        }
                        else
                        {
                            Default.PreCreateEntity((PartLabelCDC)((PartObjectComponent)component5).partDataCDC, eActor.PAINT_SELECTED_METER_PART);
                        }
                        Default.SetImageProperties(new PartLabelCDC(), aPartLabelCDC4);
                    }
                }
            }
        }

        /// <summary>
        /// Prepares one part's CDC according to the actor. SET_COMMON_DELAULT_VALUES loads
        /// last-selected properties and part defaults; bitmap parts are then sized from their
        /// picture or fall back to the default representation. PAINT_SELECTED_METER_PART copies
        /// settings from the library object of the selected entity. Any other actor leaves the CDC
        /// unchanged.
        /// </summary>
        public void PreCreateEntity(PartLabelCDC a_PartLabelCDC, eActor entityCreationActor)
        {
            if (entityCreationActor == eActor.SET_COMMON_DELAULT_VALUES)
            {
                GetLastSelectedProperties(a_PartLabelCDC.EntityType, a_PartLabelCDC);
                // Defaults are written after the last-selected properties, so where both set the
                // same property the default setting is the one that stays.
                SetDefaultSettingsForParts(a_PartLabelCDC.EntityType, a_PartLabelCDC);
                // Only bitmap parts go on to the picture checks; other image types stop after the
                // defaults.
                if (a_PartLabelCDC.ImageType == eImageType.BMP)
                {
                    if (a_PartLabelCDC.EntityType == eEntityType.ENTITY_NV3_MULTI_STATE_LAMP)
                    {
                        PictureCDC pictureCDC;
                        // State 1 of a multi-state lamp holds the image used for sizing, so
                        // StateDataArray needs at least two entries. If that picture exists, the
                        // part's end point is set from its size: ptStart (10, 20) with a 32×16
                        // image gives ptEnd (42, 36). The method returns even when the size cannot
                        // be read.
                        if (PictureManager.PictureManager.Default.TryGetPicture(((MultiStateLampCDC)a_PartLabelCDC).StateDataArray[1].ImageID, out pictureCDC))
                        {
                            Size szImage = new Size(0, 0);
                            if (PictureManager.PictureManager.Default.TryGetPictureSize(((MultiStateLampCDC)a_PartLabelCDC).StateDataArray[1].ImageID, out szImage))
                            {
                                a_PartLabelCDC.ptEnd = new Point(a_PartLabelCDC.ptStart.X + szImage.Width, a_PartLabelCDC.ptStart.Y + szImage.Height);
                            }
                            return;
                        }
                        // Without a picture, the default representation is applied. The clone
                        // taken just before lets the lamp keep its own flange colours, pattern and
                        // state data over whatever SetDefaultRepresentation wrote.
                        MultiStateLampCDC multiStateLampCDC = (MultiStateLampCDC)a_PartLabelCDC.Clone();
                        RepresentationManager.Default.SetDefaultRepresentation(a_PartLabelCDC);
                        ((MultiStateLampCDC)a_PartLabelCDC).OffOrFlangeForeColor = multiStateLampCDC.OffOrFlangeForeColor;
                        ((MultiStateLampCDC)a_PartLabelCDC).OffOrFlangeBackColor = multiStateLampCDC.OffOrFlangeBackColor;
                        ((MultiStateLampCDC)a_PartLabelCDC).OffOrFlangePattern = multiStateLampCDC.OffOrFlangePattern;
                        ((MultiStateLampCDC)a_PartLabelCDC).StateDataArray = multiStateLampCDC.StateDataArray;
                        // State 1 is rebuilt from a copy that takes the OFF image ID present after
                        // the default representation, plus its representation's name when one is
                        // found. It is then stored back as a new struct.
                        MultiStateLampCDC.STATEDATA_STRUCT sTATEDATA_STRUCT = new MultiStateLampCDC.STATEDATA_STRUCT(((MultiStateLampCDC)a_PartLabelCDC).StateDataArray[1]);
                        sTATEDATA_STRUCT.ImageID = a_PartLabelCDC.OFFImageID;
                        RepresentationManager.Default.SetPartCurrentName(a_PartLabelCDC.EntityType);
                        RepManager.RepresentationClasses.Representation particularRepresentation = RepresentationManager.Default.RepPartsMap.GetParticularRepresentation(RepresentationManager.Default.GetPartCurrentName(), a_PartLabelCDC.OFFImageID);
                        if (particularRepresentation != null)
                        {
                            sTATEDATA_STRUCT.ImageName = particularRepresentation.Name;
                        }
                        ((MultiStateLampCDC)a_PartLabelCDC).StateDataArray[1] = new MultiStateLampCDC.STATEDATA_STRUCT(sTATEDATA_STRUCT);
                        return;
                    }
                    else
                    {
                        PictureCDC pictureCDC2;
                        if (PictureManager.PictureManager.Default.TryGetPicture(a_PartLabelCDC.OFFImageID, out pictureCDC2))
                        {
                            PictureCDC pictureCDC3;
                            // A part is sized from its OFF picture when that picture exists and
                            // either its ON picture exists or it is one of seven graph, gauge or
                            // pie types whose ON picture is not checked. For example, ptStart (5,
                            // 5) and a 100×40 OFF image give ptEnd (105, 45).
                            if (PictureManager.PictureManager.Default.TryGetPicture(a_PartLabelCDC.ONImageID, out pictureCDC3) || a_PartLabelCDC.EntityType == eEntityType.ENTITY_NV3_HORIZONTAL_BAR_GRAPH || a_PartLabelCDC.EntityType == eEntityType.ENTITY_NV3_DOT_GRAPH || a_PartLabelCDC.EntityType == eEntityType.ENTITY_NV3_DOT_BAR || a_PartLabelCDC.EntityType == eEntityType.ENTITY_NV3_VERTS_BAR_GRAPH || a_PartLabelCDC.EntityType == eEntityType.ENTITY_NV3_RATIO_GAUGE_METER || a_PartLabelCDC.EntityType == eEntityType.ENTITY_NV3_TACHOMETER_GAUGE_METER || a_PartLabelCDC.EntityType == eEntityType.ENTITY_NV3_DOT_PIE)
                            {
                                Size szImage2 = new Size(0, 0);
                                // If the size lookup fails, the method returns with ptEnd
                                // unchanged.
                                if (!PictureManager.PictureManager.Default.TryGetPictureSize(a_PartLabelCDC.OFFImageID, out szImage2))
                                {
                                    return;
                                }
                                a_PartLabelCDC.ptEnd = new Point(a_PartLabelCDC.ptStart.X + szImage2.Width, a_PartLabelCDC.ptStart.Y + szImage2.Height);
                                return;
                            }
                        }
                        // Reached when the OFF picture is missing, or when the ON picture is
                        // missing for a type outside those seven, so the part falls back to the
                        // default representation.
                        RepresentationManager.Default.SetDefaultRepresentation(a_PartLabelCDC);
                    }
                }
            }
            else if (entityCreationActor == eActor.PAINT_SELECTED_METER_PART)
            {
                // aPartLabelCDC starts empty and is filled by the part library, which receives it
                // by ref, with the object of the selected entity.
                PartLabelCDC aPartLabelCDC = new PartLabelCDC();
                eEntityType entityType = a_PartLabelCDC.EntityType;
                Windows.PartLibraryManager.Default.GetObjectOfSelectedEntity(entityType, ref aPartLabelCDC);
                // Indicators and thermometers repaint through the selector switch or potentiometer
                // helpers. They then put the OFF image ID read at the start onto groupComp's CDC,
                // so groupComp must already refer to the group being prepared.
                if (entityType == eEntityType.ENTITY_NV3_INDICATOR || entityType == eEntityType.ENTITY_NV3_THERMO_METER)
                {
                    int offImageID = a_PartLabelCDC.OFFImageID;
                    if (entityType == eEntityType.ENTITY_NV3_INDICATOR)
                    {
                        GetSetLastSelectedPropetiesForSelectorSwitch(false);
                        SetOffImageIdForSwitches(a_PartLabelCDC, offImageID);
                    }
                    else if (entityType == eEntityType.ENTITY_NV3_THERMO_METER)
                    {
                        GetSetLastSelectedPropetiesForPotentiometer(false);
                        SetOffImageIdForSwitchesForPotentiometer(a_PartLabelCDC, offImageID);
                        SetVolumeTypeForSelectedPotentiometer(offImageID);
                    }
                    ((PartImageCDC)groupComp.partDataCDC).OFFImageID = (ushort)offImageID;
                    return;
                }
                if (a_PartLabelCDC.ImageType == eImageType.ENTITY)
                {
                    // For ENTITY image parts, the last-selected properties are applied to the
                    // library object, not to a_PartLabelCDC, before the calls below use it.
                    GetLastSelectedProperties(a_PartLabelCDC.EntityType, aPartLabelCDC);
                }
                // These calls handle general, graph, pie chart, meter and bar/line chart font
                // settings in turn between the library object and a_PartLabelCDC. a_PartLabelCDC
                // is this method's own parameter, so if a call reassigns it by ref, the caller
                // keeps its original reference.
                SetProperityForParLabelCDC(ref a_PartLabelCDC, ref aPartLabelCDC);
                SetGraphTypeToPartLableCDC(ref a_PartLabelCDC, ref aPartLabelCDC);
                SetPieChartTypeToPartLableCDC(ref a_PartLabelCDC, ref aPartLabelCDC);
                SetMeterTypeToPartLableCDC(ref a_PartLabelCDC, ref aPartLabelCDC);
                SetBarChartLineChartFontType(ref a_PartLabelCDC, ref aPartLabelCDC);
            }
        }
    }
}

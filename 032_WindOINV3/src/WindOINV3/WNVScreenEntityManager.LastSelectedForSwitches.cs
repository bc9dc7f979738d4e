/*
 * Copies selector switch and potentiometer properties between the default property lists in
 * m_defaultPropertiesContainerCDC and the shape being edited, where list index 0 pairs with
 * groupComp's own data and each later index with a child component. A pair of GetSet methods
 * choose the pairing, a per-type copy helper moves the fields (font fields for index 0 and 1,
 * composite image IDs for the rest), and when isSetProperties is false the option defaults are
 * applied afterwards. For selector switches that follow-up also derives bi-stable or mono-stable
 * from which child has no composite OFF image. A separate helper fills a target's image type and
 * IDs and returns which CDC, options or defaults, supplies the remaining values. The pairing
 * methods and the selector switch follow-ups read and write the shared groupComp and
 * m_defaultPropertiesContainerCDC fields.
 */
using Common;
using CommonInterfaces;
using Globals;
using System.Windows.Forms;
using WindOINV3.CDC;
using WindOINV3.Data;
using WindOINV3.Data.DataObjects;
using WindOINV3.Data.DataObjects.ShapeComponents;
using WindOINV3.DialogManager;
using WindOINV3.Global;
using WindOINV3.ProjectDB;
using WindOINV3.RepManager;

namespace WindOINV3
{
    public partial class WNVScreenEntityManager
    {
        #region Special Functions
        /// <summary>
        /// Applies the stored option defaults for selector switches to the group being edited, only
        /// when the options-default flag for E_SELECTORSWITCH is on; with the flag off nothing
        /// changes. Each target gets a different slice: the group data gets image, colours and
        /// knob; child 0 gets colours and font; children 1 and 2 get the options' On-or-switch
        /// colours and pattern written into their Off-or-flange slots. ComponentList needs at least
        /// three PartObjectComponent entries, the option list an entry at index 0 and the default
        /// SelectorSwitchCDCList at least two entries.
        /// </summary>
        private void GetLastOptionForSelectorSwitch()
        {
            if (WindOINV4OptionsCDC.Instance.IsUseOptionsDefaultFlagDic[eEntityType.E_SELECTORSWITCH])
            {
                WindOINV3.CDC.PartLabelCDC globalPartLabelPropertiesOptions;
                // Colour and monochrome option sets are kept apart; the current OI type decides
                // which list's first entry supplies every value below.
                if (WindOINV3.Common.MultiOIType.CurrentOITypeHelper.Instance.CurrentOIType.IsCurrentTypeColor())
                {
                    globalPartLabelPropertiesOptions = WindOINV4OptionsCDC.Instance.ColorObjectProperties.SelectorSwitchCDCList[0];
                }
                else
                {
                    globalPartLabelPropertiesOptions = WindOINV4OptionsCDC.Instance.MonoObjectProperties.SelectorSwitchCDCList[0];
                }
                // Image IDs are refilled only when either of the group's IDs is 0, so a group with
                // both IDs set keeps them. The options' IDs are read after
                // SetOffImageIdForSwitches has run on that same options entry.
                if (groupComp.partDataCDC.OFFImageID == 0 || groupComp.partDataCDC.ONImageID == 0)
                {
                    SetOffImageIdForSwitches(globalPartLabelPropertiesOptions, globalPartLabelPropertiesOptions.OFFImageID);
                    groupComp.partDataCDC.OFFImageID = globalPartLabelPropertiesOptions.OFFImageID;
                    groupComp.partDataCDC.ONImageID = globalPartLabelPropertiesOptions.ONImageID;
                }
                groupComp.partDataCDC.ImageType = globalPartLabelPropertiesOptions.ImageType;
                // The composite IDs take the options' plain OFF/ON IDs whether or not the branch
                // above ran.
                groupComp.partDataCDC.CompositeOFFImageID = globalPartLabelPropertiesOptions.OFFImageID;
                groupComp.partDataCDC.CompositeONImageID = globalPartLabelPropertiesOptions.ONImageID;
                groupComp.partDataCDC.OffOrFlangeForeColor = globalPartLabelPropertiesOptions.OffOrFlangeForeColor;
                groupComp.partDataCDC.OffOrFlangeBackColor = globalPartLabelPropertiesOptions.OffOrFlangeBackColor;
                groupComp.partDataCDC.OffOrFlangePattern = globalPartLabelPropertiesOptions.OffOrFlangePattern;
                groupComp.partDataCDC.KnobColor = globalPartLabelPropertiesOptions.KnobColor;
                groupComp.partDataCDC.OnOrSwitchForeColor = globalPartLabelPropertiesOptions.OnOrSwitchForeColor;
                groupComp.partDataCDC.OnOrSwitchBackColor = globalPartLabelPropertiesOptions.OnOrSwitchBackColor;
                groupComp.partDataCDC.OnOrSwitchPattern = globalPartLabelPropertiesOptions.OnOrSwitchPattern;
                // Font name and index are resolved from the options entry, then the size index is
                // set against default entry 0; child 0 gets the same pair below with default entry
                // 1, matching the pairing in GetSetLastSelectedPropetiesForSelectorSwitch where
                // child 0 corresponds to list index 1.
                this.GetFontNameAndFontIndex(globalPartLabelPropertiesOptions, (WindOINV3.CDC.PartLabelCDC)groupComp.partDataCDC);
                Helper.SetFontSizeIndexForSwitchAndLamp(m_defaultPropertiesContainerCDC.SelectorSwitchCDCList[0], (WindOINV3.CDC.PartLabelCDC)groupComp.partDataCDC);
                ((PartObjectComponent)groupComp.ComponentList[0]).partDataCDC.OffOrFlangeForeColor = globalPartLabelPropertiesOptions.OffOrFlangeForeColor;
                ((PartObjectComponent)groupComp.ComponentList[0]).partDataCDC.OffOrFlangeBackColor = globalPartLabelPropertiesOptions.OffOrFlangeBackColor;
                ((PartObjectComponent)groupComp.ComponentList[0]).partDataCDC.OffOrFlangePattern = globalPartLabelPropertiesOptions.OffOrFlangePattern;
                ((PartObjectComponent)groupComp.ComponentList[0]).partDataCDC.OnOrSwitchForeColor = globalPartLabelPropertiesOptions.OnOrSwitchForeColor;
                ((PartObjectComponent)groupComp.ComponentList[0]).partDataCDC.OnOrSwitchBackColor = globalPartLabelPropertiesOptions.OnOrSwitchBackColor;
                ((PartObjectComponent)groupComp.ComponentList[0]).partDataCDC.OnOrSwitchPattern = globalPartLabelPropertiesOptions.OnOrSwitchPattern;
                ((PartObjectComponent)groupComp.ComponentList[0]).partDataCDC.KnobColor = globalPartLabelPropertiesOptions.KnobColor;
                ((PartObjectComponent)groupComp.ComponentList[0]).partDataCDC.FontIndex = globalPartLabelPropertiesOptions.FontIndex;
                ((PartObjectComponent)groupComp.ComponentList[0]).partDataCDC.FontName = globalPartLabelPropertiesOptions.FontName;
                ((PartObjectComponent)groupComp.ComponentList[0]).partDataCDC.FontType = ConfigurationDataBase.Default.GetFontType(globalPartLabelPropertiesOptions.FontName);
                // Runs after FontIndex, FontName and FontType were assigned directly above, so
                // whatever it sets on child 0 has the last word.
                this.GetFontNameAndFontIndex(globalPartLabelPropertiesOptions, (WindOINV3.CDC.PartLabelCDC)((PartObjectComponent)groupComp.ComponentList[0]).partDataCDC);
                Helper.SetFontSizeIndexForSwitchAndLamp(m_defaultPropertiesContainerCDC.SelectorSwitchCDCList[1], (WindOINV3.CDC.PartLabelCDC)((PartObjectComponent)groupComp.ComponentList[0]).partDataCDC);
                ((PartObjectComponent)groupComp.ComponentList[1]).partDataCDC.OffOrFlangeForeColor = globalPartLabelPropertiesOptions.OnOrSwitchForeColor;
                ((PartObjectComponent)groupComp.ComponentList[1]).partDataCDC.OffOrFlangeBackColor = globalPartLabelPropertiesOptions.OnOrSwitchBackColor;
                ((PartObjectComponent)groupComp.ComponentList[1]).partDataCDC.OffOrFlangePattern = globalPartLabelPropertiesOptions.OnOrSwitchPattern;
                ((PartObjectComponent)groupComp.ComponentList[2]).partDataCDC.OffOrFlangeForeColor = globalPartLabelPropertiesOptions.OnOrSwitchForeColor;
                ((PartObjectComponent)groupComp.ComponentList[2]).partDataCDC.OffOrFlangeBackColor = globalPartLabelPropertiesOptions.OnOrSwitchBackColor;
                ((PartObjectComponent)groupComp.ComponentList[2]).partDataCDC.OffOrFlangePattern = globalPartLabelPropertiesOptions.OnOrSwitchPattern;
            }
            return;
        }

        /// <summary>
        /// Pairs each entry of the default selector switch list with the shape data: index 0 with
        /// the group's own partDataCDC and index i with ComponentList[i - 1]. The list count
        /// therefore sets how many children are touched, and ComponentList must hold at least count
        /// - 1 PartObjectComponent entries. isSetProperties only swaps which of the two is held in
        /// srcCDC and which in destCDC.
        /// </summary>
        private void GetSetLastSelectedPropetiesForSelectorSwitch(bool isSetProperties)
        {
            WindOINV3.CDC.PartDataCDC destCDC, srcCDC;

            for (int i = 0; i < m_defaultPropertiesContainerCDC.SelectorSwitchCDCList.Count; i++)
            {
                if (isSetProperties)
                {
                    srcCDC = m_defaultPropertiesContainerCDC.SelectorSwitchCDCList[i];
                    if (i == 0)
                    {
                        destCDC = groupComp.partDataCDC;
                    }
                    else
                    {
                        destCDC = ((PartObjectComponent)groupComp.ComponentList[i - 1]).partDataCDC;
                    }
                }
                else
                {
                    if (i == 0)
                    {
                        srcCDC = groupComp.partDataCDC;
                    }
                    else
                    {
                        srcCDC = ((PartObjectComponent)groupComp.ComponentList[i - 1]).partDataCDC;
                    }
                    destCDC = m_defaultPropertiesContainerCDC.SelectorSwitchCDCList[i];
                }
                // The helper writes into its first argument from its second; here srcCDC fills the
                // first position and destCDC the second, and i chooses between the font fields and
                // the composite image IDs.
                SetSrcCDCToDestCDCForSelectorSwitch(srcCDC, destCDC, i);
            }

            // When isSetProperties is false, the option defaults are then layered over the copied
            // values and the switch type is derived; SetSwitchTypeInCDC must come last because it
            // inspects the CompositeOFFImageID values left on the children.
            if (!isSetProperties)
            {
                GetLastOptionForSelectorSwitch();
                SetSwitchTypeInCDC();
            }

            return;
        }

        /// <summary>
        /// Same index pairing as the selector switch variant, over PotentiometerCDCList, with
        /// GetLastOptionForPotentiometer as the follow-up when isSetProperties is false and no
        /// switch-type step.
        /// </summary>
        private void GetSetLastSelectedPropetiesForPotentiometer(bool isSetProperties)
        {
            WindOINV3.CDC.PartDataCDC destPartDataCDC, srcPartDataCDC;

            for (int i = 0; i < m_defaultPropertiesContainerCDC.PotentiometerCDCList.Count; i++)
            {
                if (isSetProperties)
                {
                    srcPartDataCDC = m_defaultPropertiesContainerCDC.PotentiometerCDCList[i];
                    if (i == 0)
                    {
                        destPartDataCDC = groupComp.partDataCDC;
                    }
                    else
                    {
                        destPartDataCDC = ((PartObjectComponent)groupComp.ComponentList[i - 1]).partDataCDC;
                    }
                }
                else
                {
                    if (i == 0)
                    {
                        srcPartDataCDC = groupComp.partDataCDC;
                    }
                    else
                    {
                        srcPartDataCDC = ((PartObjectComponent)groupComp.ComponentList[i - 1]).partDataCDC;
                    }
                    destPartDataCDC = m_defaultPropertiesContainerCDC.PotentiometerCDCList[i];
                }
                SetSrcCDCToDestCDCForPotentiometer(srcPartDataCDC, destPartDataCDC, i);
            }

            if (!isSetProperties)
            {
                this.GetLastOptionForPotentiometer();
            }
        }

        /// <summary>
        /// Copies the second argument's image, colour, pattern, plate, slider and volume fields
        /// onto the first. Index 0 and 1 also take size, text style, font and selection fields,
        /// while any higher index takes the composite image IDs instead; for example index 2 copies
        /// CompositeOFFImageID but not FontName.
        /// </summary>
        private void SetSrcCDCToDestCDCForPotentiometer(WindOINV3.CDC.PartDataCDC destPartDataCDC, WindOINV3.CDC.PartDataCDC srcPartDataCDC, int index)
        {
            destPartDataCDC.ImageType = srcPartDataCDC.ImageType;
            destPartDataCDC.OFFImageID = srcPartDataCDC.OFFImageID;
            destPartDataCDC.ONImageID = srcPartDataCDC.ONImageID;
            destPartDataCDC.OffOrFlangeForeColor = srcPartDataCDC.OffOrFlangeForeColor;
            destPartDataCDC.OffOrFlangeBackColor = srcPartDataCDC.OffOrFlangeBackColor;
            destPartDataCDC.OffOrFlangePattern = srcPartDataCDC.OffOrFlangePattern;
            destPartDataCDC.OnOrSwitchForeColor = srcPartDataCDC.OnOrSwitchForeColor;
            destPartDataCDC.OnOrSwitchBackColor = srcPartDataCDC.OnOrSwitchBackColor;
            destPartDataCDC.OnOrSwitchPattern = srcPartDataCDC.OnOrSwitchPattern;
            destPartDataCDC.PlateColor = srcPartDataCDC.PlateColor;
            destPartDataCDC.SliderColor = srcPartDataCDC.SliderColor;
            // Runs on every call, once per list entry, independent of the fields being copied.
            RepresentationManager.Default.SetPartCurrentName(eEntityType.E_POTENTIOMETER);
            destPartDataCDC.VolumeType = srcPartDataCDC.VolumeType;
            if (index == 0 || index == 1)
            {
                destPartDataCDC.WidthMagnification = srcPartDataCDC.WidthMagnification;
                destPartDataCDC.HeightMagnification = srcPartDataCDC.HeightMagnification;
                destPartDataCDC.TextStyle = srcPartDataCDC.TextStyle;
                destPartDataCDC.FontWidth = srcPartDataCDC.FontWidth;
                destPartDataCDC.FontIndex = srcPartDataCDC.FontIndex;
                destPartDataCDC.FontName = srcPartDataCDC.FontName;
                destPartDataCDC.IsSelected = srcPartDataCDC.IsSelected;
                destPartDataCDC.FontSizeIndex = srcPartDataCDC.FontSizeIndex;
            }
            else
            {
                destPartDataCDC.CompositeOFFImageID = srcPartDataCDC.CompositeOFFImageID;
                destPartDataCDC.CompositeONImageID = srcPartDataCDC.CompositeONImageID;
            }
        }

        /// <summary>
        /// Selector switch version of the copy: adds KnobColor and has no plate, slider or volume
        /// fields. As a static method it touches only the two CDCs passed in.
        /// </summary>
        private static void SetSrcCDCToDestCDCForSelectorSwitch(WindOINV3.CDC.PartDataCDC destPartDataCDC, WindOINV3.CDC.PartDataCDC srcPartDataCDC, int index)
        {
            destPartDataCDC.OFFImageID = srcPartDataCDC.OFFImageID;
            destPartDataCDC.ONImageID = srcPartDataCDC.ONImageID;
            destPartDataCDC.ImageType = srcPartDataCDC.ImageType;
            destPartDataCDC.OffOrFlangeForeColor = srcPartDataCDC.OffOrFlangeForeColor;
            destPartDataCDC.OffOrFlangeBackColor = srcPartDataCDC.OffOrFlangeBackColor;
            destPartDataCDC.OffOrFlangePattern = srcPartDataCDC.OffOrFlangePattern;
            destPartDataCDC.KnobColor = srcPartDataCDC.KnobColor;
            destPartDataCDC.OnOrSwitchForeColor = srcPartDataCDC.OnOrSwitchForeColor;
            destPartDataCDC.OnOrSwitchBackColor = srcPartDataCDC.OnOrSwitchBackColor;
            destPartDataCDC.OnOrSwitchPattern = srcPartDataCDC.OnOrSwitchPattern;
            if (index == 0 || index == 1)
            {
                destPartDataCDC.WidthMagnification = srcPartDataCDC.WidthMagnification;
                destPartDataCDC.HeightMagnification = srcPartDataCDC.HeightMagnification;
                destPartDataCDC.TextStyle = srcPartDataCDC.TextStyle;
                destPartDataCDC.FontWidth = srcPartDataCDC.FontWidth;
                destPartDataCDC.FontIndex = srcPartDataCDC.FontIndex;
                destPartDataCDC.FontName = srcPartDataCDC.FontName;
                // FontType is not copied but looked up from the source font name, so it stays in
                // step with the FontName just assigned.
                destPartDataCDC.FontType = ConfigurationDataBase.Default.GetFontType(srcPartDataCDC.FontName);
                destPartDataCDC.IsSelected = srcPartDataCDC.IsSelected;
                destPartDataCDC.FontSizeIndex = srcPartDataCDC.FontSizeIndex;
            }
            else
            {
                destPartDataCDC.CompositeOFFImageID = srcPartDataCDC.CompositeOFFImageID;
                destPartDataCDC.CompositeONImageID = srcPartDataCDC.CompositeONImageID;
            }
        }

        /// <summary>
        /// Sets destCDC's image type and OFF/ON IDs and returns the CDC the caller should take the
        /// remaining properties from: optionsSrcCDC when it is non-null and the options-default
        /// flag for destCDC's entity type is on, otherwise defaultSrcCDC.
        /// </summary>
        private WindOINV3.CDC.PartLabelCDC GetSourceCDCAndSetImageForDestCDC(WindOINV3.CDC.PartLabelCDC defaultSrcCDC, WindOINV3.CDC.PartLabelCDC optionsSrcCDC, WindOINV3.CDC.PartLabelCDC destCDC)
        {
            WindOINV3.CDC.PartLabelCDC globalPartLabelPropertiesOptions;
            if (optionsSrcCDC != null)
            {
                if (WindOINV4OptionsCDC.Instance.IsUseOptionsDefaultFlagDic[destCDC.EntityType])
                {
                    globalPartLabelPropertiesOptions = optionsSrcCDC;
                }
                else
                {
                    globalPartLabelPropertiesOptions = defaultSrcCDC;
                }
                // The image case is chosen by the default source's image type, even when the
                // options CDC was chosen above.
                switch (defaultSrcCDC.ImageType)
                {
                    case eImageType.E_NO_IMAGE:
                    case eImageType.COMPOSITE_IMAGE:
                        {
                            destCDC.ImageType = defaultSrcCDC.ImageType;
                            // Both IDs get the one representation ID returned for the default's
                            // entity type, so the off and on states share it.
                            ushort tempUshort = RepresentationManager.Default.RestRepresentationID(defaultSrcCDC.EntityType);
                            destCDC.OFFImageID = tempUshort;
                            destCDC.ONImageID = tempUshort;
                        }
                        break;
                    case eImageType.LAMP:
                        {
                            destCDC.ImageType = eImageType.LAMP;
                            // ENUM, BCD and WORD keep the default's lamp images when both its IDs
                            // are non-zero; for example with the flag on, a WORD whose default has
                            // OFF 5 and ON 6 gets 5 and 6, but with OFF 0 it gets the options'
                            // IDs. Other entity types take the chosen CDC's IDs.
                            if ((destCDC.EntityType == eEntityType.ENUM || destCDC.EntityType == eEntityType.BCD || destCDC.EntityType == eEntityType.WORD) && defaultSrcCDC.OFFImageID != 0 && defaultSrcCDC.ONImageID != 0)
                            {
                                destCDC.OFFImageID = defaultSrcCDC.OFFImageID;
                                destCDC.ONImageID = defaultSrcCDC.ONImageID;
                            }
                            else
                            {
                                destCDC.OFFImageID = globalPartLabelPropertiesOptions.OFFImageID;
                                destCDC.ONImageID = globalPartLabelPropertiesOptions.ONImageID;
                            }
                        }
                        break;
                    case eImageType.NORMAL_IMAGE:
                        destCDC.ImageType = defaultSrcCDC.ImageType;
                        destCDC.OFFImageID = defaultSrcCDC.OFFImageID;
                        destCDC.ONImageID = defaultSrcCDC.ONImageID;
                        break;
                    // Any other image type leaves destCDC's image fields as they were.
                    default:
                        break;
                }
            }
            else
            {
                // Without an options CDC the default is both the image source and the return
                // value, whatever its image type.
                globalPartLabelPropertiesOptions = defaultSrcCDC;
                destCDC.ImageType = defaultSrcCDC.ImageType;
                destCDC.OFFImageID = defaultSrcCDC.OFFImageID;
                destCDC.ONImageID = defaultSrcCDC.ONImageID;
            }
            return globalPartLabelPropertiesOptions;
        }

        /// <summary>
        /// Derives SwitchType from the children's CompositeOFFImageID: if the first non-selector
        /// child has 0 the switch becomes BI_STABLE, otherwise the first later child with 0 makes
        /// it MONO_STABLE, and if none has 0 the type is left unchanged. For example
        /// [SELECTORSWITCH, A(7), B(0)] gives MONO_STABLE, while [SELECTORSWITCH, A(0), B] gives
        /// BI_STABLE.
        /// </summary>
        private void SetSwitchTypeInCDC()
        {
            bool isFirst = true;
            // Stays null until a SELECTORSWITCH component is met, so the assignments below need
            // that component ahead of the others in ComponentList.
            SelectorSwitchCDC selectorSwitchCDC = null;
            foreach (WindOINV3.Common.IComponent component in groupComp.ComponentList)
            {
                if (component.ComponentType == "SELECTORSWITCH")
                {
                    // The data is taken from ComponentList[0], whichever position the matched
                    // component holds.
                    selectorSwitchCDC = (SelectorSwitchCDC)(((PartObjectComponent)groupComp.ComponentList[0]).partDataCDC);
                }
                else
                {
                    var switchPartObject = (PartObjectComponent)component;
                    // Only the first non-selector child can yield BI_STABLE; the loop stops as
                    // soon as a type is assigned.
                    if (isFirst)
                    {
                        if (switchPartObject.partDataCDC.CompositeOFFImageID == 0)
                        {
                            selectorSwitchCDC.SwitchType = eSwitchType.BI_STABLE;
                            break;
                        }
                    }
                    else
                    {
                        if (switchPartObject.partDataCDC.CompositeOFFImageID == 0)
                        {
                            selectorSwitchCDC.SwitchType = eSwitchType.MONO_STABLE;
                            break;
                        }
                    }
                    // Cleared only after the first non-selector child, so SELECTORSWITCH entries
                    // never count as the first child.
                    isFirst = false;
                }
            }
        }

        #endregion
    }
}

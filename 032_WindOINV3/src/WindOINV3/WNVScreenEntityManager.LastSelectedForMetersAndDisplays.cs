/*
 * Copies stored default or "last selected" part settings onto a newly configured part for
 * potentiometers, meters, calendars, keypads and alarm log displays, and copies a data display's
 * settings back into the stored defaults. Most methods first call
 * GetSourceCDCAndSetImageForDestCDC, which picks the source from defaultSrcCDC and optionsSrcCDC
 * and sets the destination's image. They then copy colors from that chosen source, while text,
 * magnification and other layout settings come from defaultSrcCDC.
 * SetLastSelectedPropertiesForDataDisplay writes into m_defaultPropertiesContainerCDC instead, so
 * later parts of that type start from it. The meter method also changes
 * RepresentationManager.Default.PStyleString.
 */
using System;
using System.Drawing;
using WindOINV3.CDC;
using WindOINV3.Common.MultiOIType;
using WindOINV3.FontManager.Fonts;
using WindOINV3.ProjectDB;
using WindOINV3.RepManager;

namespace WindOINV3
{
    public partial class WNVScreenEntityManager
    {
        /// <summary>
        /// Two-argument overload that copies the image type, both image IDs and every color,
        /// pattern and volume setting straight from the source, with no choice between default and
        /// option sources.
        /// </summary>
        private void GetSetLastSelectedPropetiesForPotentiometer(PartLabelCDC srcPotentiometerCDC, PartLabelCDC destPotentiometerCDC)
        {
            destPotentiometerCDC.ImageType = srcPotentiometerCDC.ImageType;
            destPotentiometerCDC.OFFImageID = srcPotentiometerCDC.OFFImageID;
            destPotentiometerCDC.ONImageID = srcPotentiometerCDC.ONImageID;
            destPotentiometerCDC.OffOrFlangeForeColor = srcPotentiometerCDC.OffOrFlangeForeColor;
            destPotentiometerCDC.OffOrFlangeBackColor = srcPotentiometerCDC.OffOrFlangeBackColor;
            destPotentiometerCDC.OffOrFlangePattern = srcPotentiometerCDC.OffOrFlangePattern;
            destPotentiometerCDC.OnOrSwitchForeColor = srcPotentiometerCDC.OnOrSwitchForeColor;
            destPotentiometerCDC.OnOrSwitchBackColor = srcPotentiometerCDC.OnOrSwitchBackColor;
            destPotentiometerCDC.OnOrSwitchPattern = srcPotentiometerCDC.OnOrSwitchPattern;
            destPotentiometerCDC.PlateColor = srcPotentiometerCDC.PlateColor;
            destPotentiometerCDC.SliderColor = srcPotentiometerCDC.SliderColor;
            destPotentiometerCDC.VolumeType = srcPotentiometerCDC.VolumeType;
        }

        /// <summary>
        /// Colors come from the source returned by GetSourceCDCAndSetImageForDestCDC, which also
        /// handles the image, so image fields are not copied here.
        /// </summary>
        private void GetSetLastSelectedPropetiesForPotentiometer(WindOINV3.CDC.PartLabelCDC defaultSrcCDC, WindOINV3.CDC.PartLabelCDC destCDC, WindOINV3.CDC.PartLabelCDC optionsSrcCDC)
        {
            WindOINV3.CDC.PartLabelCDC sourceCDC = GetSourceCDCAndSetImageForDestCDC(defaultSrcCDC, optionsSrcCDC, destCDC);

            destCDC.OffOrFlangeForeColor = sourceCDC.OffOrFlangeForeColor;
            destCDC.OffOrFlangeBackColor = sourceCDC.OffOrFlangeBackColor;
            destCDC.OffOrFlangePattern = sourceCDC.OffOrFlangePattern;
            destCDC.OnOrSwitchForeColor = sourceCDC.OnOrSwitchForeColor;
            destCDC.OnOrSwitchBackColor = sourceCDC.OnOrSwitchBackColor;
            destCDC.OnOrSwitchPattern = sourceCDC.OnOrSwitchPattern;
            destCDC.PlateColor = sourceCDC.PlateColor;
            destCDC.SliderColor = sourceCDC.SliderColor;
            // VolumeType is taken from defaultSrcCDC even when an options source supplied the
            // colors above.
            destCDC.VolumeType = defaultSrcCDC.VolumeType;
        }
        /// <summary>
        /// optionsSrcCDC is optional; passing null leaves the choice of source entirely to
        /// GetSourceCDCAndSetImageForDestCDC.
        /// </summary>
        private void GetSetLastSelectedPropetiesForMeter(WindOINV3.CDC.MeterCDC defaultSrcCDC, WindOINV3.CDC.PartLabelCDC destCDC, WindOINV3.CDC.MeterCDC optionsSrcCDC = null)
        {

            WindOINV3.CDC.PartLabelCDC sourceCDC = GetSourceCDCAndSetImageForDestCDC(defaultSrcCDC, optionsSrcCDC, destCDC);

            // Picture paths always come from the default, whichever source was chosen.
            destCDC.OffPicturePath = defaultSrcCDC.OffPicturePath;
            destCDC.OnPicturePath = defaultSrcCDC.OnPicturePath;

            // Flange and plate colors are copied only when an options source was given or the
            // default uses CHANGE_COLOR; otherwise destCDC keeps its existing values. KnobColor
            // below is copied in every case.
            if (optionsSrcCDC != null || defaultSrcCDC.ImageType == eImageType.CHANGE_COLOR)
            {
                destCDC.OffOrFlangeForeColor = sourceCDC.OffOrFlangeForeColor;
                destCDC.OffOrFlangeBackColor = sourceCDC.OffOrFlangeBackColor;
                destCDC.OffOrFlangePattern = sourceCDC.OffOrFlangePattern;
                destCDC.PlateColor = sourceCDC.PlateColor;
            }
            destCDC.KnobColor = sourceCDC.KnobColor;
            
            ((MeterCDC)destCDC).MeterType = defaultSrcCDC.MeterType;

            
            // The casts to MeterCDC require destCDC to be a MeterCDC at run time, or an
            // InvalidCastException is thrown. Only the three listed meter types set the shared
            // PStyleString; any other type leaves its previous value.
            if (((MeterCDC)destCDC).MeterType == eMeterType.E_90_DEGREE)
            {
                RepManager.RepresentationManager.Default.PStyleString = "90 DEGREE METER";
            }
            else if (((MeterCDC)destCDC).MeterType == eMeterType.E_180_DEGREE)
            {
                RepManager.RepresentationManager.Default.PStyleString = "180 DEGREE METER";
            }
            else if (((MeterCDC)destCDC).MeterType == eMeterType.E_270_DEGREE)
            {
                RepManager.RepresentationManager.Default.PStyleString = "270 DEGREE METER";
            }
            
            // Done last so the font type matches whatever FontName destCDC holds at this point.
            destCDC.FontType = ConfigurationDataBase.Default.GetFontType(destCDC.FontName);
        }
        /// <summary>
        /// Uses the same image and color gating as the meter method, then sets fonts and text
        /// layout.
        /// </summary>
        private void GetSetLastSelectedPropetiesForCalendar(WindOINV3.CDC.PartLabelCDC defaultSrcCDC, WindOINV3.CDC.PartLabelCDC destCDC, WindOINV3.CDC.PartLabelCDC optionsSrcCDC = null)
        {
            WindOINV3.CDC.PartLabelCDC sourceCDC = GetSourceCDCAndSetImageForDestCDC(defaultSrcCDC, optionsSrcCDC, destCDC);

            destCDC.OffPicturePath = defaultSrcCDC.OffPicturePath;
            destCDC.OnPicturePath = defaultSrcCDC.OnPicturePath;

            if (optionsSrcCDC != null || defaultSrcCDC.ImageType == eImageType.CHANGE_COLOR)
            {
                destCDC.OffOrFlangeForeColor = sourceCDC.OffOrFlangeForeColor;
                destCDC.OffOrFlangeBackColor = sourceCDC.OffOrFlangeBackColor;
                destCDC.OffOrFlangePattern = sourceCDC.OffOrFlangePattern;
                destCDC.PlateColor = sourceCDC.PlateColor;
            }

            
            // Font name and index come from the chosen source before the format-tab font info is
            // set from the default, so that call sees the font already on destCDC.
            GetFontNameAndFontIndex(sourceCDC, destCDC);

            GetSetFormatTabFontInfoByFontName(defaultSrcCDC, destCDC);
            // Magnification, alignment and, after these lines, TextColor come from the default
            // only. The TextColor line casts both objects to PartCommonDataCDC.
            destCDC.WidthMagnification = defaultSrcCDC.WidthMagnification;
            destCDC.HeightMagnification = defaultSrcCDC.HeightMagnification;
            destCDC.TextAlignHorizontal = defaultSrcCDC.TextAlignHorizontal;
            destCDC.TextAlignVertical = defaultSrcCDC.TextAlignVertical;

            ((WindOINV3.CDC.PartCommonDataCDC)destCDC).TextColor = ((WindOINV3.CDC.PartCommonDataCDC)defaultSrcCDC).TextColor;

        }

        /// <summary>
        /// Works in the reverse direction, updating the stored default for the part's display type.
        /// Any entity type other than numerical or message display falls through to the message
        /// switching display entry.
        /// </summary>
        private void SetLastSelectedPropertiesForDataDisplay(WindOINV3.CDC.PartLabelCDC partLabelCDC)
        {
            PartLabelCDC srcDataDispCDC;

            if (partLabelCDC.EntityType == eEntityType.E_NUMERICALDISPLAY)
            {
                srcDataDispCDC = m_defaultPropertiesContainerCDC.NumericalDisplayCDC;
            }
            else if (partLabelCDC.EntityType == eEntityType.E_MESSAGEDISPLAY)
            {
                srcDataDispCDC = m_defaultPropertiesContainerCDC.MessageDisplayCDC;
            }
            else
            {
                srcDataDispCDC = m_defaultPropertiesContainerCDC.MessageSwitchingDisplayCDC;
            }

            // ImageType is copied first because the color check below reads it from
            // srcDataDispCDC.
            srcDataDispCDC.ImageType = partLabelCDC.ImageType;

            // With NONE_FOR_PROP_WINDOW the part's own image IDs are not stored. Both IDs get the
            // ID returned by RestRepresentationID for the entity type.
            if (partLabelCDC.ImageType == eImageType.NONE_FOR_PROP_WINDOW)
            {
                ushort notExistingBmpID = RepresentationManager.Default.RestRepresentationID(partLabelCDC.EntityType);
                srcDataDispCDC.OFFImageID = notExistingBmpID;
                srcDataDispCDC.ONImageID = notExistingBmpID;
            }
            else
            {
                srcDataDispCDC.OFFImageID = partLabelCDC.OFFImageID;
                srcDataDispCDC.ONImageID = partLabelCDC.ONImageID;
            }

            
            // Picture paths are stored whatever the image type.
            srcDataDispCDC.OffPicturePath = partLabelCDC.OffPicturePath;
            srcDataDispCDC.OnPicturePath = partLabelCDC.OnPicturePath;

            // Off or flange colors and pattern are stored only for CHANGE_COLOR; for other image
            // types the stored defaults keep their previous colors. PlateColor below is stored in
            // every case.
            if (srcDataDispCDC.ImageType == eImageType.CHANGE_COLOR)
            {
                srcDataDispCDC.OffOrFlangeForeColor = partLabelCDC.OffOrFlangeForeColor;
                srcDataDispCDC.OffOrFlangeBackColor = partLabelCDC.OffOrFlangeBackColor;
                srcDataDispCDC.OffOrFlangePattern = partLabelCDC.OffOrFlangePattern;

            }

            srcDataDispCDC.PlateColor = partLabelCDC.PlateColor;

            // FontIndex and FontName are set before GetSetFormatTabFontInfoByFontName runs on the
            // stored entry.
            srcDataDispCDC.FontIndex = partLabelCDC.FontIndex;
            srcDataDispCDC.FontName = partLabelCDC.FontName;
           
            GetSetFormatTabFontInfoByFontName(partLabelCDC, srcDataDispCDC);

            srcDataDispCDC.WidthMagnification = partLabelCDC.WidthMagnification;
            srcDataDispCDC.HeightMagnification = partLabelCDC.HeightMagnification;
            srcDataDispCDC.OutlineFontSize = partLabelCDC.OutlineFontSize;
            srcDataDispCDC.LineSpacing = partLabelCDC.LineSpacing;

            srcDataDispCDC.TextAlignVertical = partLabelCDC.TextAlignVertical;
            srcDataDispCDC.TextAlignHorizontal = partLabelCDC.TextAlignHorizontal;

            srcDataDispCDC.ONLabelColor = partLabelCDC.ONLabelColor;
            srcDataDispCDC.OFFLabelColor = partLabelCDC.OFFLabelColor;

            // The Windows font data is stored only for the numerical display entry.
            if (srcDataDispCDC.EntityType == eEntityType.E_NUMERICALDISPLAY)
            {
                // IsWindowsFont is true exactly when the font name equals "Windows". When it is
                // false, WinFontOFFCDC keeps whatever the stored entry already held.
                srcDataDispCDC.IsWindowsFont = partLabelCDC.FontName == "Windows" ? true : false;
                if (srcDataDispCDC.IsWindowsFont)
                {
                    // A new WindowsFontCDC is built from the part's instance, so the stored
                    // default does not hold the part's own reference.
                    srcDataDispCDC.WinFontOFFCDC = new WindowsFontCDC(partLabelCDC.WinFontOFFCDC);
                }
            }
        }


        /// <summary>
        /// Colors come from the chosen source; selection state, text style, magnification, OFF
        /// label color and outline size come from defaultSrcCDC.
        /// </summary>
        private void GetSetLastSelectedPropertiesForKeypad(WindOINV3.CDC.PartLabelCDC defaultSrcCDC, WindOINV3.CDC.PartLabelCDC destCDC, WindOINV3.CDC.PartLabelCDC optionsSrcCDC = null)
        {
            WindOINV3.CDC.PartLabelCDC sourceCDC = GetSourceCDCAndSetImageForDestCDC(defaultSrcCDC, optionsSrcCDC, destCDC);

            destCDC.OffOrFlangeForeColor = sourceCDC.OffOrFlangeForeColor;
            destCDC.OffOrFlangeBackColor = sourceCDC.OffOrFlangeBackColor;
            destCDC.OffOrFlangePattern = sourceCDC.OffOrFlangePattern;
            destCDC.OnOrSwitchForeColor = sourceCDC.OnOrSwitchForeColor;
            destCDC.OnOrSwitchBackColor = sourceCDC.OnOrSwitchBackColor;
            destCDC.OnOrSwitchPattern = sourceCDC.OnOrSwitchPattern;
            destCDC.PlateColor = sourceCDC.PlateColor;

            
            GetFontNameAndFontIndex(sourceCDC, destCDC);
            // Overrides the index set by GetFontNameAndFontIndex. GOTHIC_SMALL becomes
            // GOTHIC_MEDIUM, and any other index is kept, for example GOTHIC_MEDIUM stays
            // GOTHIC_MEDIUM.
            destCDC.FontIndex = sourceCDC.FontIndex == (int)eFontName.GOTHIC_SMALL ? (int)eFontName.GOTHIC_MEDIUM : sourceCDC.FontIndex;

            // Font size index is set by Helper from both the default and the destination.
            Helper.SetFontSizeIndexForSwitchAndLamp(defaultSrcCDC, destCDC);

            
            destCDC.IsSelected = defaultSrcCDC.IsSelected;

            destCDC.TextStyle = defaultSrcCDC.TextStyle;
            
            destCDC.WidthMagnification = defaultSrcCDC.WidthMagnification;
            destCDC.HeightMagnification = defaultSrcCDC.HeightMagnification;
            
            destCDC.OFFLabelColor = defaultSrcCDC.OFFLabelColor;

            destCDC.OutlineFontSize = defaultSrcCDC.OutlineFontSize;
        }

        /// <summary>
        /// Later steps cast the destination, the chosen source and the default to
        /// AlarmLogDisplayCDC, so all three must be of that type.
        /// </summary>
        private void GetSetLastSelectedPropetiesForAlarmLogDisplay(WindOINV3.CDC.PartLabelCDC defaultSrcCDC, WindOINV3.CDC.PartLabelCDC destALDCDC, WindOINV3.CDC.PartLabelCDC optionsSrcCDC = null)
        {
            WindOINV3.CDC.PartLabelCDC sourceCDC = GetSourceCDCAndSetImageForDestCDC(defaultSrcCDC, optionsSrcCDC, destALDCDC);

            destALDCDC.OffOrFlangeForeColor = sourceCDC.OffOrFlangeForeColor;
            destALDCDC.OffOrFlangeBackColor = sourceCDC.OffOrFlangeBackColor;
            destALDCDC.OffOrFlangePattern = sourceCDC.OffOrFlangePattern;
            destALDCDC.PlateColor = sourceCDC.PlateColor;
            destALDCDC.OnOrSwitchBackColor = sourceCDC.OnOrSwitchBackColor;
            destALDCDC.OnOrSwitchForeColor = sourceCDC.OnOrSwitchForeColor;
            destALDCDC.OnOrSwitchPattern = sourceCDC.OnOrSwitchPattern;

            // Sizing, spacing, style and magnification come from the default. The check-line and
            // line colors after this come from the chosen source.
            destALDCDC.FontSizeIndex = defaultSrcCDC.FontSizeIndex;
            destALDCDC.OutlineFontSize = defaultSrcCDC.OutlineFontSize;
            destALDCDC.LineSpacing = defaultSrcCDC.LineSpacing;
            destALDCDC.TextStyle = defaultSrcCDC.TextStyle;
            destALDCDC.WidthMagnification = defaultSrcCDC.WidthMagnification;
            destALDCDC.HeightMagnification = defaultSrcCDC.HeightMagnification;

            ((AlarmLogDisplayCDC)destALDCDC).ChkLineColor = ((AlarmLogDisplayCDC)sourceCDC).ChkLineColor;
            ((AlarmLogDisplayCDC)destALDCDC).LineColor = ((AlarmLogDisplayCDC)sourceCDC).LineColor;

            destALDCDC.FontWidth = defaultSrcCDC.FontWidth;
            // Line height depends on whether the current OI type has outline fonts. With them, it
            // is the height of "A" drawn at the default outline size and font. Without them, it is
            // the integer part of HeightMagnification times 16, and zero counts as 0.5:
            // magnification 0 gives 8, and 2 gives 32.
            if (CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled())
            {
                ((AlarmLogDisplayCDC)destALDCDC).LineHeightOfList = (short)WNV4OutlineFont.GetOutlineTextSize("A", defaultSrcCDC.OutlineFontSize, defaultSrcCDC.FontIndex, false, false, 0).Height;
            }
            else
            {
                ((AlarmLogDisplayCDC)destALDCDC).LineHeightOfList = (short)(((int)defaultSrcCDC.HeightMagnification == 0 ? 0.5 : (int)defaultSrcCDC.HeightMagnification) * 16);
            }

            // Font index and font type come from the chosen source, unlike the other text
            // settings, and the font type is derived from that same index.
            destALDCDC.FontIndex = sourceCDC.FontIndex;
            destALDCDC.FontType = Helper.GetAlarmLogDisplayFontTypeByFontIndex(sourceCDC.FontIndex);

            // A title color equal to the color from GetColorTMC is replaced with opaque black,
            // since "FF000000" parses to alpha 255 with zero red, green and blue. Any other color
            // is copied unchanged.
            if (((AlarmLogDisplayCDC)defaultSrcCDC).TitleTextColor.Equals(ConfigurationDataBase.Default.OItypeData.GetColorTMC().RGBClr))
            {
                ((AlarmLogDisplayCDC)destALDCDC).TitleTextColor = Color.FromArgb(int.Parse("FF000000", System.Globalization.NumberStyles.HexNumber));
            }
            else
            {
                ((AlarmLogDisplayCDC)destALDCDC).TitleTextColor = ((AlarmLogDisplayCDC)defaultSrcCDC).TitleTextColor;
            }

            // The first-alarm text color follows the same rule; its background and flash settings
            // below are copied as they are.
            if (((AlarmLogDisplayCDC)defaultSrcCDC).FirstAlarmColor.Equals(ConfigurationDataBase.Default.OItypeData.GetColorTMC().RGBClr))
            {
                ((AlarmLogDisplayCDC)destALDCDC).FirstAlarmColor = Color.FromArgb(int.Parse("FF000000", System.Globalization.NumberStyles.HexNumber));
            }
            else
            {
                ((AlarmLogDisplayCDC)destALDCDC).FirstAlarmColor = ((AlarmLogDisplayCDC)defaultSrcCDC).FirstAlarmColor;
            }

            ((AlarmLogDisplayCDC)destALDCDC).FirstAlarmBgColor = ((AlarmLogDisplayCDC)defaultSrcCDC).FirstAlarmBgColor;

            ((AlarmLogDisplayCDC)destALDCDC).FlashForFirstAlarmColor = ((AlarmLogDisplayCDC)defaultSrcCDC).FlashForFirstAlarmColor;

            ((AlarmLogDisplayCDC)destALDCDC).LevelColorLst.Clear();
            // The destination level list is cleared and rebuilt, so it ends with exactly as many
            // entries as the default. A default with 3 levels gives 3 new entries, whatever the
            // destination held before.
            AlarmLogDisplayLevelCDC destLevelCDC;
            for (int k = 0; k < ((AlarmLogDisplayCDC)defaultSrcCDC).LevelColorLst.Count; k++)
            {
                // Each entry is a new AlarmLogDisplayLevelCDC built from the default's entry. The
                // replacements that follow change only the new entry, not the default.
                destLevelCDC = new AlarmLogDisplayLevelCDC(((AlarmLogDisplayCDC)defaultSrcCDC).LevelColorLst[k]);

                // Occurrence, recovery and confirmation text colors each go through the same
                // check: a value equal to the GetColorTMC color becomes opaque black.
                if (destLevelCDC.OccTextColor.Equals(ConfigurationDataBase.Default.OItypeData.GetColorTMC().RGBClr))
                {
                    destLevelCDC.OccTextColor = Color.FromArgb(int.Parse("FF000000", System.Globalization.NumberStyles.HexNumber));
                }


                if (destLevelCDC.RecTextColor.Equals(ConfigurationDataBase.Default.OItypeData.GetColorTMC().RGBClr))
                {
                    destLevelCDC.RecTextColor = Color.FromArgb(int.Parse("FF000000", System.Globalization.NumberStyles.HexNumber));
                }

                if (destLevelCDC.ConTextColor.Equals(ConfigurationDataBase.Default.OItypeData.GetColorTMC().RGBClr))
                {
                    destLevelCDC.ConTextColor = Color.FromArgb(int.Parse("FF000000", System.Globalization.NumberStyles.HexNumber));
                }
                ((AlarmLogDisplayCDC)destALDCDC).LevelColorLst.Add(destLevelCDC);
            }
        }



    }
}

/*
 * Copies remembered or default appearance settings onto newly placed display parts and onto a
 * potentiometer group. The data log, alarm list and video methods first get a source CDC from
 * GetSourceCDCAndSetImageForDestCDC, then take colours and patterns from that source and font and
 * size fields from defaultSrcCDC, so two settings objects can feed one destination. Line or row
 * height comes either from measuring an outline font or from the height magnification times 16,
 * depending on the current OI type. The QR code method clamps the margin to the base screen size.
 * The potentiometer method writes option defaults into the shared groupComp and into its first
 * three child components.
 */
using System.Drawing;
using System.Windows.Forms;
using WindOINV3.CDC;
using WindOINV3.Common;
using WindOINV3.Common.MultiOIType;
using WindOINV3.Data.DataObjects;
using WindOINV3.Data.DataObjects.ShapeComponents;
using WindOINV3.DialogManager;
using WindOINV3.Drawing;
using WindOINV3.FontManager;
using WindOINV3.FontManager.Fonts;
using WindOINV3.Global;
using WindOINV3.PictureManager;
using WindOINV3.ProjectDB;
using WindOINV3.Serialization;
using WindOINV3.TriggerConditionManager;
using WindOINV4.MonitorManager;

namespace WindOINV3
{
    public partial class WNVScreenEntityManager
    {
        #region Public

        #region Private_Method

        #region SetLastSelectedPropetiesForDisplays

        /// <summary>
        /// GetSetLastSelectedPropetiesForDataLogDisplay
        /// </summary>
        private void GetSetLastSelectedPropetiesForDataLogDisplay(PartLabelCDC defaultSrcCDC, PartLabelCDC destCDC, PartLabelCDC optionsSrcCDC = null)
        {
            // The returned CDC supplies the colour and pattern fields below, while defaultSrcCDC
            // keeps supplying the font, size and label fields, so the two may differ when
            // optionsSrcCDC is given.
            PartLabelCDC srcCDC = GetSourceCDCAndSetImageForDestCDC(defaultSrcCDC, optionsSrcCDC, destCDC);

            // Both casts use as, so a source or destination that is not a DataLogDisplayCDC
            // becomes null and the first assignment below throws a NullReferenceException.
            DataLogDisplayCDC sourceCDC = srcCDC as DataLogDisplayCDC;
            DataLogDisplayCDC dataLogDisplayCDC = destCDC as DataLogDisplayCDC;

            //PartImageCDC
            dataLogDisplayCDC.OffOrFlangeForeColor = sourceCDC.OffOrFlangeForeColor;
            // Both OFF or flange and ON or switch colour sets are taken from the chosen source, so
            // the part keeps the last selected look for both states.
            dataLogDisplayCDC.OffOrFlangeBackColor = sourceCDC.OffOrFlangeBackColor;
            dataLogDisplayCDC.OffOrFlangePattern = sourceCDC.OffOrFlangePattern;
            dataLogDisplayCDC.PlateColor = sourceCDC.PlateColor;
            dataLogDisplayCDC.OnOrSwitchBackColor = sourceCDC.OnOrSwitchBackColor;
            dataLogDisplayCDC.OnOrSwitchForeColor = sourceCDC.OnOrSwitchForeColor;
            dataLogDisplayCDC.OnOrSwitchPattern = sourceCDC.OnOrSwitchPattern;
            //PartDataCDC
            dataLogDisplayCDC.FontSizeIndex = defaultSrcCDC.FontSizeIndex;
            dataLogDisplayCDC.OutlineFontSize = defaultSrcCDC.OutlineFontSize;
            dataLogDisplayCDC.LineSpacing = defaultSrcCDC.LineSpacing;
            dataLogDisplayCDC.TextStyle = defaultSrcCDC.TextStyle;
            dataLogDisplayCDC.WidthMagnification = defaultSrcCDC.WidthMagnification;
            dataLogDisplayCDC.HeightMagnification = defaultSrcCDC.HeightMagnification;

            //DataLogDisplayCDC
            dataLogDisplayCDC.UseLineColor = sourceCDC.UseLineColor;
            dataLogDisplayCDC.LineColor = sourceCDC.LineColor;
            // Integer magnification times 16, with 0 treated as 0.5: magnification 0 gives 8 and
            // magnification 2 gives 32; the branch further down sets DotsNumber again either way.
            dataLogDisplayCDC.DotsNumber = (short)(((int)defaultSrcCDC.HeightMagnification == 0 ? 0.5 : (int)defaultSrcCDC.HeightMagnification) * 16);
            dataLogDisplayCDC.FontIndex = sourceCDC.FontIndex;
            // FontType is derived from FontIndex, so it must be set after FontIndex is copied on
            // the line above.
            dataLogDisplayCDC.FontType = Helper.GetDataLogDisplayTypeByFontIndex(dataLogDisplayCDC.FontIndex);
            // Label and data colours and alignments are cast from defaultSrcCDC, which therefore
            // must also be a DataLogDisplayCDC, or these lines throw.
            dataLogDisplayCDC.LabelColor = (defaultSrcCDC as DataLogDisplayCDC).LabelColor;
            dataLogDisplayCDC.LabelAlignCombobox = (defaultSrcCDC as DataLogDisplayCDC).LabelAlignCombobox;
            dataLogDisplayCDC.DataColor = (defaultSrcCDC as DataLogDisplayCDC).DataColor;
            dataLogDisplayCDC.DataAlignComboox = (defaultSrcCDC as DataLogDisplayCDC).DataAlignComboox;

            // With outline fonts the row height is the measured pixel height of "A" at
            // defaultSrcCDC's OutlineFontSize and FontIndex; otherwise it falls back to the
            // magnification formula.
            if (CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled())
            {
                dataLogDisplayCDC.DotsNumber = (short)WNV4OutlineFont.GetOutlineTextSize('A'.ToString(), defaultSrcCDC.OutlineFontSize, defaultSrcCDC.FontIndex, false, false, 0).Height;
            }
            else
            {
                // Same rule as the earlier assignment, for example HeightMagnification 1 gives 16
                // dots.
                dataLogDisplayCDC.DotsNumber = (short)(((int)defaultSrcCDC.HeightMagnification == 0 ? 0.5 : (int)defaultSrcCDC.HeightMagnification) * 16);
            }
        }

        /// <summary>
        /// GetSetLastSelectedPropetiesForAlarmListDisplay
        /// </summary>
        private void GetSetLastSelectedPropetiesForAlarmListDisplay(PartLabelCDC defaultSrcCDC, PartLabelCDC destCDC, PartLabelCDC optionsSrcCDC = null)
        {
            // As in the data log method, srcCDC supplies colours and defaultSrcCDC supplies font
            // and size fields.
            PartLabelCDC srcCDC = GetSourceCDCAndSetImageForDestCDC(defaultSrcCDC, optionsSrcCDC, destCDC);

            //PartImageCDC
            destCDC.OffOrFlangeForeColor = srcCDC.OffOrFlangeForeColor;
            destCDC.OffOrFlangeBackColor = srcCDC.OffOrFlangeBackColor;
            destCDC.OffOrFlangePattern = srcCDC.OffOrFlangePattern;
            destCDC.PlateColor = srcCDC.PlateColor;
            (destCDC as AlarmListDisplayCDC).ClrlineColor = (srcCDC as AlarmListDisplayCDC).ClrlineColor;
            destCDC.OnOrSwitchBackColor = srcCDC.OnOrSwitchBackColor;
            destCDC.OnOrSwitchForeColor = srcCDC.OnOrSwitchForeColor;
            destCDC.OnOrSwitchPattern = srcCDC.OnOrSwitchPattern;
            //PartDataCDC
            destCDC.FontSizeIndex = defaultSrcCDC.FontSizeIndex;
            destCDC.OutlineFontSize = defaultSrcCDC.OutlineFontSize;
            destCDC.LineSpacing = defaultSrcCDC.LineSpacing;
            destCDC.TextStyle = defaultSrcCDC.TextStyle;
            destCDC.WidthMagnification = defaultSrcCDC.WidthMagnification;
            destCDC.HeightMagnification = defaultSrcCDC.HeightMagnification;

            //AlarmListDisplayCDC
            (destCDC as AlarmListDisplayCDC).LineColor = (srcCDC as AlarmListDisplayCDC).LineColor;
            // FontWidth comes from the default source, like the other size fields.
            destCDC.FontWidth = defaultSrcCDC.FontWidth;

            // Sets LineHeightOfList as the pixel height of "A" in the outline font when outline
            // fonts are enabled; otherwise it uses the magnification times 16, with 0 giving 8.
            if (CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled())
            {
                (destCDC as AlarmListDisplayCDC).LineHeightOfList = (short)WNV4OutlineFont.GetOutlineTextSize('A'.ToString(), defaultSrcCDC.OutlineFontSize, (defaultSrcCDC as AlarmListDisplayCDC).FontIndex, false, false, 0).Height;
            }
            else
            {
                (destCDC as AlarmListDisplayCDC).LineHeightOfList = (short)(((int)defaultSrcCDC.HeightMagnification == 0 ? 0.5 : (int)defaultSrcCDC.HeightMagnification) * 16);    //应用为加倍高比
            }

            // FontIndex is copied only after the height is computed, and that height uses
            // defaultSrcCDC's FontIndex rather than this value.
            destCDC.FontIndex = (srcCDC as AlarmListDisplayCDC).FontIndex;
        }

        /// <summary>
        /// GetSetLastSelectedPropetiesForVideoDisplay
        /// </summary>
        private void GetSetLastSelectedPropetiesForVideoDisplay(PartLabelCDC defaultSrcCDC, PartLabelCDC destCDC, PartLabelCDC optionsSrcCDC = null)
        {
            // The video display copies colours and basic text sizing only; no line height, line
            // spacing or outline font size is set.
            PartLabelCDC srcCDC = GetSourceCDCAndSetImageForDestCDC(defaultSrcCDC, optionsSrcCDC, destCDC);

            //PartImageCDC
            destCDC.OffOrFlangeForeColor = srcCDC.OffOrFlangeForeColor;
            destCDC.OffOrFlangeBackColor = srcCDC.OffOrFlangeBackColor;
            destCDC.OffOrFlangePattern = srcCDC.OffOrFlangePattern;
            destCDC.PlateColor = srcCDC.PlateColor;
            // The ON or switch colours come from the same source as the OFF colours above, so both
            // states stay matched.
            destCDC.OnOrSwitchForeColor = srcCDC.OnOrSwitchForeColor;
            destCDC.OnOrSwitchBackColor = srcCDC.OnOrSwitchBackColor;
            destCDC.OnOrSwitchPattern = srcCDC.OnOrSwitchPattern;
            //PartDataCDC
            destCDC.FontSizeIndex = defaultSrcCDC.FontSizeIndex;
            destCDC.TextStyle = defaultSrcCDC.TextStyle;
            destCDC.WidthMagnification = defaultSrcCDC.WidthMagnification;
            destCDC.HeightMagnification = defaultSrcCDC.HeightMagnification;
            // FontWidth is copied with the other size fields from the default source.
            destCDC.FontWidth = defaultSrcCDC.FontWidth;
        }

        /// <summary>
        /// Fills a QR code display with a fixed sample message and the default colours and margin
        /// flag, reading fields directly from defaultSrcCDC and ignoring optionsSrcCDC. When the
        /// margin is used, it is shrunk so the code plus two margins fits the shorter side of the
        /// base screen. For example, a 320×240 screen, SmallestEdge 0 (read as 58) and margin 100
        /// give 58+200=258&gt;240, so the margin becomes (240−58)/2=91. The shrunk margin is
        /// written back into defaultSrcCDC before being copied, so later parts see it too.
        /// SmallestEdge on the destination is then always set to 58.
        /// </summary>
        private void GetSetLastSelectedPropetiesForQRCodeDisplay(PartLabelCDC defaultSrcCDC, PartLabelCDC destCDC, PartLabelCDC optionsSrcCDC = null)
        {
            ((destCDC as WindOINV3.Common.CDC.DataDisplayCDC.QRCodeDisplayCDC)).TextMessage = @"https://www.qrcode-sample.example/";

            (destCDC as WindOINV3.Common.CDC.DataDisplayCDC.QRCodeDisplayCDC).OffOrFlangeForeColor = (defaultSrcCDC as WindOINV3.Common.CDC.DataDisplayCDC.QRCodeDisplayCDC).OffOrFlangeForeColor;
            (destCDC as WindOINV3.Common.CDC.DataDisplayCDC.QRCodeDisplayCDC).OffOrFlangeBackColor = (defaultSrcCDC as WindOINV3.Common.CDC.DataDisplayCDC.QRCodeDisplayCDC).OffOrFlangeBackColor;
            (destCDC as WindOINV3.Common.CDC.DataDisplayCDC.QRCodeDisplayCDC).IfUseMargin = (defaultSrcCDC as WindOINV3.Common.CDC.DataDisplayCDC.QRCodeDisplayCDC).IfUseMargin;
            if ((destCDC as WindOINV3.Common.CDC.DataDisplayCDC.QRCodeDisplayCDC).IfUseMargin)
            {
                Size baseSceenSize = ConfigurationDataBase.Default.ScreeenData.QueryScreenWidthAndHeight(@"Base Screen");
                int minLength = baseSceenSize.Width > baseSceenSize.Height ? baseSceenSize.Height : baseSceenSize.Width;
                int codeSMallSize = (defaultSrcCDC as WindOINV3.Common.CDC.DataDisplayCDC.QRCodeDisplayCDC).SmallestEdge == 0 ? 58 : (defaultSrcCDC as WindOINV3.Common.CDC.DataDisplayCDC.QRCodeDisplayCDC).SmallestEdge;
                if (minLength < (codeSMallSize + (defaultSrcCDC as WindOINV3.Common.CDC.DataDisplayCDC.QRCodeDisplayCDC).Margin * 2))
                {
                    (defaultSrcCDC as WindOINV3.Common.CDC.DataDisplayCDC.QRCodeDisplayCDC).Margin = (minLength - codeSMallSize) / 2;
                }

                (destCDC as WindOINV3.Common.CDC.DataDisplayCDC.QRCodeDisplayCDC).Margin = (defaultSrcCDC as WindOINV3.Common.CDC.DataDisplayCDC.QRCodeDisplayCDC).Margin;
            }
            else
            {
                (destCDC as WindOINV3.Common.CDC.DataDisplayCDC.QRCodeDisplayCDC).Margin = 0;
            }

            (destCDC as WindOINV3.Common.CDC.DataDisplayCDC.QRCodeDisplayCDC).SmallestEdge = 58;
        }


        #endregion

        #region GetLastOptionForPotentiometer
        /// <summary>
        /// GetLastOptionForPotentiometer
        /// </summary>
        private void GetLastOptionForPotentiometer()
        {
            // Runs only when the options flag for potentiometers is set; otherwise groupComp is
            // left unchanged. The dictionary indexer throws if the key is missing.
            if (WindOINV4OptionsCDC.Instance.IsUseOptionsDefaultFlagDic[eEntityType.E_POTENTIOMETER])
            {
                PartLabelCDC defaultCDC;
                // Colour and mono OI types keep separate option lists, and the first entry of the
                // matching list is the default.
                if (CurrentOITypeHelper.Instance.CurrentOIType.IsCurrentTypeColor())
                {
                    defaultCDC = WindOINV4OptionsCDC.Instance.ColorObjectProperties.PotentiometerCDCList[0];
                }
                else
                {
                    defaultCDC = WindOINV4OptionsCDC.Instance.MonoObjectProperties.PotentiometerCDCList[0];
                }

                PartImageCDC defaultCDCImage = defaultCDC as PartImageCDC;

                // Both helpers receive the default OFF image ID before it is copied into groupComp
                // below.
                SetOffImageIdForSwitchesForPotentiometer(defaultCDC, defaultCDCImage.OFFImageID);
                SetVolumeTypeForSelectedPotentiometer(defaultCDCImage.OFFImageID);

                // The composite image IDs are set from the same OFF and ON IDs as the plain ones,
                // so both stay in step.
                groupComp.partDataCDC.OFFImageID = defaultCDCImage.OFFImageID;
                groupComp.partDataCDC.ONImageID = defaultCDCImage.ONImageID;
                groupComp.partDataCDC.ImageType = defaultCDCImage.ImageType;
                groupComp.partDataCDC.CompositeOFFImageID = defaultCDCImage.OFFImageID;
                groupComp.partDataCDC.CompositeONImageID = defaultCDCImage.ONImageID;

                // The group's own CDC receives every colour and pattern field, including the
                // slider and plate colours.
                groupComp.partDataCDC.OffOrFlangeForeColor = defaultCDCImage.OffOrFlangeForeColor;
                groupComp.partDataCDC.OffOrFlangeBackColor = defaultCDCImage.OffOrFlangeBackColor;
                groupComp.partDataCDC.OffOrFlangePattern = defaultCDCImage.OffOrFlangePattern;

                groupComp.partDataCDC.OnOrSwitchForeColor = defaultCDCImage.OnOrSwitchForeColor;
                groupComp.partDataCDC.OnOrSwitchBackColor = defaultCDCImage.OnOrSwitchBackColor;
                groupComp.partDataCDC.OnOrSwitchPattern = defaultCDCImage.OnOrSwitchPattern;

                groupComp.partDataCDC.SliderColor = defaultCDCImage.SliderColor;

                // The child components are addressed by position: index 0 gets the full colour
                // set, while indices 1 and 2 get the ON or switch colours stored in their OFF or
                // flange fields. groupComp must therefore hold at least three PartObjectComponents
                // whose CDCs are PartImageCDCs, or these lines throw.
                groupComp.partDataCDC.PlateColor = defaultCDCImage.PlateColor;

                ((groupComp.ComponentList[0] as PartObjectComponent).partDataCDC as PartImageCDC).OffOrFlangeForeColor = defaultCDCImage.OffOrFlangeForeColor;
                ((groupComp.ComponentList[0] as PartObjectComponent).partDataCDC as PartImageCDC).OffOrFlangeBackColor = defaultCDCImage.OffOrFlangeBackColor;
                ((groupComp.ComponentList[0] as PartObjectComponent).partDataCDC as PartImageCDC).OffOrFlangePattern = defaultCDCImage.OffOrFlangePattern;
                ((groupComp.ComponentList[0] as PartObjectComponent).partDataCDC as PartImageCDC).OnOrSwitchForeColor = defaultCDCImage.OnOrSwitchForeColor;
                ((groupComp.ComponentList[0] as PartObjectComponent).partDataCDC as PartImageCDC).OnOrSwitchBackColor = defaultCDCImage.OnOrSwitchBackColor;
                ((groupComp.ComponentList[0] as PartObjectComponent).partDataCDC as PartImageCDC).OnOrSwitchPattern = defaultCDCImage.OnOrSwitchPattern;
                ((groupComp.ComponentList[0] as PartObjectComponent).partDataCDC as PartImageCDC).SliderColor = defaultCDCImage.SliderColor;
                ((groupComp.ComponentList[0] as PartObjectComponent).partDataCDC as PartImageCDC).PlateColor = defaultCDCImage.PlateColor;

                ((groupComp.ComponentList[1] as PartObjectComponent).partDataCDC as PartImageCDC).OffOrFlangeForeColor = defaultCDCImage.OnOrSwitchForeColor;
                ((groupComp.ComponentList[1] as PartObjectComponent).partDataCDC as PartImageCDC).OffOrFlangeBackColor = defaultCDCImage.OnOrSwitchBackColor;
                ((groupComp.ComponentList[1] as PartObjectComponent).partDataCDC as PartImageCDC).OffOrFlangePattern = defaultCDCImage.OnOrSwitchPattern;

                ((groupComp.ComponentList[2] as PartObjectComponent).partDataCDC as PartImageCDC).OffOrFlangeForeColor = defaultCDCImage.OnOrSwitchForeColor;
                ((groupComp.ComponentList[2] as PartObjectComponent).partDataCDC as PartImageCDC).OffOrFlangeBackColor = defaultCDCImage.OnOrSwitchBackColor;
                ((groupComp.ComponentList[2] as PartObjectComponent).partDataCDC as PartImageCDC).OffOrFlangePattern = defaultCDCImage.OnOrSwitchPattern;
            }
        }
        #endregion

        #endregion
        #endregion
    }
}

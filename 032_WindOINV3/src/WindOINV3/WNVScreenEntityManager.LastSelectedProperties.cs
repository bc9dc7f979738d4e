/*
 * Copies remembered "last selected" settings onto newly created screen parts and drawing shapes,
 * and records shape settings for later reuse. For buttons, bar, pie and line charts, data displays
 * and data inputs, each method first gets a source object from GetSourceCDCAndSetImageForDestCDC,
 * then copies color and font fields from it and text, picture and layout fields from defaultSrcCDC
 * onto destCDC. The chart methods also write a style string into the shared
 * RepresentationManager.Default. Shape components use one shared defaultShapeProperty object: the
 * Set methods write a component's pen, color, pattern, blink and shadow into it, and the Get
 * methods read them back onto a new component.
 */
using PropertySheetManager;
using System.Drawing;
using WindOINV3.CDC;

using WindOINV3.Global;
using WindOINV3.Data.DataObjects;
using WindOINV3.Common;
using System.Windows.Forms;
using WindOINV3.Data.DataObjects.ShapeComponents;
using CommonInterfaces;

namespace WindOINV3
{
    public partial class WNVScreenEntityManager
    {
        #region Methods

        /// <summary>
        /// Colors and patterns come from the source object returned by the helper call, while
        /// sizes, spacing, pictures, label colors and alignment always come from defaultSrcCDC,
        /// whether or not optionsSrcCDC is supplied.
        /// </summary>
        private void GetLastSelectedPropetiesForButton(PartLabelCDC optionsSrcCDC, PartLabelCDC defaultSrcCDC, PartLabelCDC destCDC)
        {
            PartLabelCDC sourceCDC = GetSourceCDCAndSetImageForDestCDC(defaultSrcCDC, optionsSrcCDC, destCDC);
            // colors and patterns
            destCDC.OffOrFlangeForeColor = sourceCDC.OffOrFlangeForeColor;
            destCDC.OffOrFlangeBackColor = sourceCDC.OffOrFlangeBackColor;
            destCDC.OffOrFlangePattern = sourceCDC.OffOrFlangePattern;
            destCDC.OnOrSwitchForeColor = sourceCDC.OnOrSwitchForeColor;
            destCDC.OnOrSwitchBackColor = sourceCDC.OnOrSwitchBackColor;
            destCDC.OnOrSwitchPattern = sourceCDC.OnOrSwitchPattern;
            destCDC.IsBlink = sourceCDC.IsBlink;

            // text values
            GetFontNameAndFontIndex(sourceCDC, destCDC);
            destCDC.OutlineFontSize = defaultSrcCDC.OutlineFontSize;
            destCDC.LineSpacing = defaultSrcCDC.LineSpacing;
            // Runs after OutlineFontSize and LineSpacing are copied, so the helper sees destCDC
            // with those values already in place.
            Helper.SetFontSizeIndexForSwitchAndLamp(defaultSrcCDC, destCDC);
            // Only when the source FontIndex equals 8 are the OFF and ON Windows font objects
            // copied into new WindowsFontCDC instances; for any other index destCDC keeps its own
            // Windows font objects.
            if (sourceCDC.FontIndex == 8)
            {
                destCDC.WinFontOFFCDC = new WindowsFontCDC(sourceCDC.WinFontOFFCDC);
                destCDC.WinFontONCDC = new WindowsFontCDC(sourceCDC.WinFontONCDC);
            }

            // bitmaps
            destCDC.OffPicturePath = defaultSrcCDC.OffPicturePath;
            destCDC.OnPicturePath = defaultSrcCDC.OnPicturePath;

            // Text colors
            destCDC.ONLabelColor = defaultSrcCDC.ONLabelColor;
            destCDC.OFFLabelColor = defaultSrcCDC.OFFLabelColor;
            // This reads destCDC.FontName, so it depends on GetFontNameAndFontIndex having run
            // above; moving it earlier would test the font name destCDC had before the copy.
            destCDC.IsWindowsFont = destCDC.FontName == "Windows" ? true : false;
            destCDC.IsSelected = defaultSrcCDC.IsSelected;
            destCDC.TextStyle = defaultSrcCDC.TextStyle;

            // Additional Text settings
            destCDC.WidthMagnification = defaultSrcCDC.WidthMagnification;
            destCDC.HeightMagnification = defaultSrcCDC.HeightMagnification;
            destCDC.TextAlignVertical = defaultSrcCDC.TextAlignVertical;
            destCDC.TextAlignHorizontal = defaultSrcCDC.TextAlignHorizontal;
        }

        /// <summary>
        /// destCDC and defaultSrcCDC must be BarChartCDC instances, and so must optionsSrcCDC when
        /// it is not null, or the casts below throw InvalidCastException.
        /// </summary>
        private void GetSetLastSelectedPropetiesForBarChart(PartLabelCDC defaultSrcCDC, PartLabelCDC destCDC, PartLabelCDC optionsSrcCDC = null)
        {
            PartLabelCDC sourceCDC = GetSourceCDCAndSetImageForDestCDC(defaultSrcCDC, optionsSrcCDC, destCDC);

            // With no options source, SpaceBetweenBars keeps the value destCDC already has.
            if (optionsSrcCDC != null)
            {
                ((BarChartCDC)destCDC).SpaceBetweenBars = ((BarChartCDC)optionsSrcCDC).SpaceBetweenBars;
            }

            ((BarChartCDC)destCDC).GraphType = ((BarChartCDC)defaultSrcCDC).GraphType;

            // Flange colors, pattern and plate color are copied only when an options source is
            // given or the default image type is BMP; otherwise destCDC keeps its own colors.
            if (optionsSrcCDC != null || defaultSrcCDC.ImageType == eImageType.BMP)
            {
                destCDC.OffOrFlangeForeColor = sourceCDC.OffOrFlangeForeColor;
                destCDC.OffOrFlangeBackColor = sourceCDC.OffOrFlangeBackColor;
                destCDC.OffOrFlangePattern = sourceCDC.OffOrFlangePattern;
                destCDC.PlateColor = sourceCDC.PlateColor;
            }

            #region WindLDR Representation setting

            // Sets the style string on the shared representation manager. Segmented bars map to
            // the same HORIZONTAL or VERTICAL string as plain bars; any other graph type leaves
            // the previous string unchanged.
            if (((BarChartCDC)destCDC).GraphType == eGraphType.E_HORIZONTAL_BAR)
            {
                WindOINV3.RepManager.RepresentationManager.Default.PStyleString = "HORIZONTAL";
            }
            else if (((BarChartCDC)destCDC).GraphType == eGraphType.E_VERTICAL_BAR)
            {
                WindOINV3.RepManager.RepresentationManager.Default.PStyleString = "VERTICAL";
            }
            // FR3660 Level Bar Graph Support
            // In WindLDR, changing segmented bar chart to level bar chart getting changed representation is wrong
            else if (((BarChartCDC)destCDC).GraphType == eGraphType.HorizontalSegmentedBar)
            {
                WindOINV3.RepManager.RepresentationManager.Default.PStyleString = "HORIZONTAL";
            }
            else if (((BarChartCDC)destCDC).GraphType == eGraphType.VerticalSegmentedBar)
            {
                WindOINV3.RepManager.RepresentationManager.Default.PStyleString = "VERTICAL";
            }
            #endregion
            ((BarChartCDC)destCDC).FontType = ((WindOINV3.Common.MultiOIType.CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled()) ? (byte)eFontType.OutlineTypef50 : (byte)BitmapFontType.CJK32);
        }

        /// <summary>
        /// destCDC and defaultSrcCDC must be PieChartCDC instances; unlike the bar and line charts,
        /// no plate color is copied here.
        /// </summary>
        private void GetSetLastSelectedPropetiesForPieChart(PartLabelCDC defaultSrcCDC, PartLabelCDC destCDC, PartLabelCDC optionsSrcCDC = null)
        {
            PartLabelCDC sourceCDC = GetSourceCDCAndSetImageForDestCDC(defaultSrcCDC, optionsSrcCDC, destCDC);

            ((PieChartCDC)destCDC).PieChartType = ((PieChartCDC)defaultSrcCDC).PieChartType;

            if (optionsSrcCDC != null || defaultSrcCDC.ImageType == eImageType.BMP)
            {
                destCDC.OffOrFlangeForeColor = sourceCDC.OffOrFlangeForeColor;
                destCDC.OffOrFlangeBackColor = sourceCDC.OffOrFlangeBackColor;
                destCDC.OffOrFlangePattern = sourceCDC.OffOrFlangePattern;
            }

            #region WindLDR Representation setting

            // Each matched type returns at once, so only one style string is written; Horizontal
            // gives HORIZONTAL, Vertical gives VERTICAL, Circle gives PIE, and any other type
            // leaves the string unchanged.
            if (((PieChartCDC)destCDC).PieChartType == ePieChartType.Horizontal)
            {
                WindOINV3.RepManager.RepresentationManager.Default.PStyleString = "HORIZONTAL";
                return;
            }
            if (((PieChartCDC)destCDC).PieChartType == ePieChartType.Vertical)
            {
                WindOINV3.RepManager.RepresentationManager.Default.PStyleString = "VERTICAL";
                return;
            }
            if (((PieChartCDC)destCDC).PieChartType == ePieChartType.Circle)
            {
                WindOINV3.RepManager.RepresentationManager.Default.PStyleString = "PIE";
            }
            #endregion
        }

        /// <summary>
        /// Like the bar chart method, but without a representation string and with the On/Switch
        /// colors and pattern also copied inside the options-or-BMP condition.
        /// </summary>
        private void GetSetLastSelectedPropetiesForLineChart(PartLabelCDC defaultSrcCDC, PartLabelCDC destCDC, PartLabelCDC optionsSrcCDC = null)
        {
            PartLabelCDC sourceCDC = GetSourceCDCAndSetImageForDestCDC(defaultSrcCDC, optionsSrcCDC, destCDC);

            ((WindOINV3.Common.CDC.LineChartCDC)destCDC).LineChartType = ((WindOINV3.Common.CDC.LineChartCDC)defaultSrcCDC).LineChartType;

            if (optionsSrcCDC != null || defaultSrcCDC.ImageType == eImageType.BMP)
            {
                destCDC.OffOrFlangeForeColor = sourceCDC.OffOrFlangeForeColor;
                destCDC.OffOrFlangeBackColor = sourceCDC.OffOrFlangeBackColor;
                destCDC.OffOrFlangePattern = sourceCDC.OffOrFlangePattern;
                destCDC.PlateColor = sourceCDC.PlateColor;
                destCDC.OnOrSwitchBackColor = sourceCDC.OnOrSwitchBackColor;
                destCDC.OnOrSwitchForeColor = sourceCDC.OnOrSwitchForeColor;
                destCDC.OnOrSwitchPattern = sourceCDC.OnOrSwitchPattern;
            }

            ((WindOINV3.Common.CDC.LineChartCDC)destCDC).FontType = ((WindOINV3.Common.MultiOIType.CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled()) ? (byte)eFontType.OutlineTypef50 : (byte)BitmapFontType.CJK32);
        }

        /// <summary>
        /// Colors come from the source object, and text layout and pictures come from
        /// defaultSrcCDC. Font-size details depend on the font name, so the format-tab call must
        /// follow GetFontNameAndFontIndex.
        /// </summary>
        private void GetLastSelectedPropertiesForDataDisplay(PartLabelCDC optionsSrcCDC, PartLabelCDC defaultSrcCDC, PartLabelCDC destCDC)
        {
            PartLabelCDC sourceCDC = GetSourceCDCAndSetImageForDestCDC(defaultSrcCDC, optionsSrcCDC, destCDC);

            // colors and patterns
            destCDC.OffOrFlangeForeColor = sourceCDC.OffOrFlangeForeColor;
            destCDC.OffOrFlangeBackColor = sourceCDC.OffOrFlangeBackColor;
            destCDC.OffOrFlangePattern = sourceCDC.OffOrFlangePattern;
            destCDC.PlateColor = sourceCDC.PlateColor;

            // The tab plate color is copied only for tab data displays whose options-default flag
            // is set; the dictionary lookup needs a tabDataDisplay entry to be present.
            if (destCDC.EntityType == eEntityType.tabDataDisplay && WindOINV4OptionsCDC.Instance.IsUseOptionsDefaultFlagDic[eEntityType.tabDataDisplay])
            {
                destCDC.ViewTabPlateClr = sourceCDC.ViewTabPlateClr;
            }

            // text values
            GetFontNameAndFontIndex(sourceCDC, destCDC);

            // bitmaps
            destCDC.OffPicturePath = defaultSrcCDC.OffPicturePath;
            destCDC.OnPicturePath = defaultSrcCDC.OnPicturePath;

            // Passes defaultSrcCDC as the source, so text style, font size index, font width,
            // outline size and line spacing follow the default object rather than the options
            // source.
            GetSetFormatTabFontInfoByFontName(defaultSrcCDC, destCDC);

            destCDC.WidthMagnification = defaultSrcCDC.WidthMagnification;
            destCDC.HeightMagnification = defaultSrcCDC.HeightMagnification;
            destCDC.TextAlignVertical = defaultSrcCDC.TextAlignVertical;
            destCDC.TextAlignHorizontal = defaultSrcCDC.TextAlignHorizontal;
            ((PartCommonDataCDC)destCDC).ONLabelColor = defaultSrcCDC.ONLabelColor;

            // For plain data displays the Windows-font flag is taken from the source's font name,
            // and only then is the OFF Windows font copied; the ON font is left untouched.
            if (destCDC.EntityType == eEntityType.dataDisplay)
            {
                destCDC.IsWindowsFont = (sourceCDC.FontName == "Windows") ? true : false;

                if (destCDC.IsWindowsFont)
                {
                    destCDC.WinFontOFFCDC = new WindowsFontCDC(sourceCDC.WinFontOFFCDC);
                }
            }
        }

        /// <summary>
        /// Pictures are always copied from defaultSrcCDC. Colors come from the source object only
        /// when an options source is given or the default image is BMP.
        /// </summary>
        private void GetSetLastSelectedPropetiesForDataInput(PartLabelCDC defaultSrcCDC, PartLabelCDC destCDC, PartLabelCDC optionsSrcCDC = null)
        {
            PartLabelCDC sourceCDC = GetSourceCDCAndSetImageForDestCDC(defaultSrcCDC, optionsSrcCDC, destCDC);

            // bitmaps
            destCDC.OffPicturePath = defaultSrcCDC.OffPicturePath;
            destCDC.OnPicturePath = defaultSrcCDC.OnPicturePath;

            if (optionsSrcCDC != null || defaultSrcCDC.ImageType == eImageType.BMP)
            {
                destCDC.OffOrFlangeForeColor = sourceCDC.OffOrFlangeForeColor; // Off font color
                destCDC.OffOrFlangeBackColor = sourceCDC.OffOrFlangeBackColor; // off back color
                destCDC.OffOrFlangePattern = sourceCDC.OffOrFlangePattern;     // off fill
                destCDC.PlateColor = sourceCDC.PlateColor;                     // On back color
            }
            // text values
            GetFontNameAndFontIndex(sourceCDC, destCDC);

            GetSetFormatTabFontInfoByFontName(defaultSrcCDC, destCDC);

            // As in the data display method, only dataInput entities derive IsWindowsFont from the
            // source font name and copy just the OFF Windows font.
            if (destCDC.EntityType == eEntityType.dataInput)
            {
                destCDC.IsWindowsFont = (sourceCDC.FontName == "Windows") ? true : false;

                if (destCDC.IsWindowsFont)
                {
                    destCDC.WinFontOFFCDC = new WindowsFontCDC(sourceCDC.WinFontOFFCDC);
                }
            }
            destCDC.WidthMagnification = defaultSrcCDC.WidthMagnification;
            destCDC.HeightMagnification = defaultSrcCDC.HeightMagnification;
            destCDC.TextAlignVertical = defaultSrcCDC.TextAlignVertical;
            destCDC.TextAlignHorizontal = defaultSrcCDC.TextAlignHorizontal;

            // Character inputs copy their format-page settings from a CharacterInputCDC default.
            // Every other entity type reaching here must be a NumericalInputCDC for both
            // defaultSrcCDC and destCDC, or the cast throws InvalidCastException.
            if (destCDC.EntityType == eEntityType.E_CHARACTERINPUT)
            {
                CharacterInputCDC.NumericalCharacterInputFormatPageStruct lastCharacterInputFormat = ((CharacterInputCDC)defaultSrcCDC).StNumericalCharacterInputFormatPageStruct;
                ((CharacterInputCDC)destCDC).StNumericalCharacterInputFormatPageStruct = lastCharacterInputFormat;
            }
            else
            {
                NumericalInputCDC.NumericalCharacterInputFormatPageStruct lastNumInputFormat = ((NumericalInputCDC)defaultSrcCDC).StNumericalCharacterInputFormatPageStruct;
                ((NumericalInputCDC)destCDC).StNumericalCharacterInputFormatPageStruct = lastNumInputFormat;
            }
        }

        /// <summary>
        /// Picks which font fields to copy from destCDC's current font name, so it must run after
        /// destCDC's font name is set. A Windows font skips the switch entirely, and only outline
        /// size and line spacing are copied.
        /// </summary>
        private void GetSetFormatTabFontInfoByFontName(PartLabelCDC srcCDC, PartLabelCDC destCDC)
        {
            if (destCDC.FontName != "Windows")
            {
                switch (destCDC.FontName)
                {
                    // Western fonts copy text style always, and copy the size index only for
                    // numeric data input and data display entities.
                    case "Western":
                        destCDC.TextStyle = srcCDC.TextStyle;

                        if (destCDC.EntityType == eEntityType.dataInput || destCDC.EntityType == eEntityType.dataDisplay)
                        {
                            destCDC.FontSizeIndex = srcCDC.FontSizeIndex;
                        }
                        break;
                    // Stroke and 7-Segment fonts copy only the font width, not the text style. For
                    // example, a "7-Segment" dest gets srcCDC.FontWidth plus the two outline
                    // fields below.
                    case "Stroke":
                    case "7-Segment":
                        destCDC.FontWidth = srcCDC.FontWidth;
                        break;
                    // Asian fonts copy text style, and copy the size index only for character data
                    // display and character input entities.
                    case "Hangul":
                    case "Japanese":
                    case "Simplified Chinese":
                    case "Traditional Chinese":
                        destCDC.TextStyle = srcCDC.TextStyle;

                        if (destCDC.EntityType == eEntityType.characterDataDisplay || destCDC.EntityType == eEntityType.characterDataInput)
                        {
                            destCDC.FontSizeIndex = srcCDC.FontSizeIndex;
                        }
                        break;
                    default:
                        destCDC.TextStyle = srcCDC.TextStyle;
                        break;
                }
            }
            // These two fields are copied for every font name, including Windows.
            destCDC.OutlineFontSize = srcCDC.OutlineFontSize;
            destCDC.LineSpacing = srcCDC.LineSpacing;
        }

        /// <summary>
        /// Dispatches on the component type string to the matching Get method; an unlisted type
        /// does nothing. The `as` cast yields null if the object is not the expected class, and the
        /// called method then fails on the null.
        /// </summary>
        public void GetLastSelectedPropertiesForShape(IComponent component)
        {
            switch (component.ComponentType)
            {
                case "LINE":
                case "POLYLINE":
                case "ARC":
                    GetDefaultPropertyForLine(component as ShapeComponent);
                    break;
                case "TRIANGLE":
                case "PENTAGON":
                case "PIE":
                case "POLYGON":
                case "DIAMOND":
                case "HEXAGON":
                case "OCTAGON":
                    GetDefaultPropertyForCloseShape(component as ClosedShapeComponent);
                    break;
                case "RECTANGLE":
                case "CIRCLE":
                    GetDefaultPropertyForShadowShape(component as ClosedShapeComponent);
                    break;
                case "FILL":
                    GetDefaultPropertyForFill(component as FillComponent);
                    break;

            }

        }

        /// <summary>
        /// For rectangles, circles, arcs and pies a stored width of 2 is not applied, so the
        /// component keeps its own width. For example, with a stored width of 2, a new rectangle of
        /// width 1 stays at 1. Lines and other shapes always take the stored width.
        /// </summary>
        public void GetDefaultPropertyLineWidth(ShapeComponent component)
        {
            string Shape = component.ComponentType;
            if (Shape == "RECTANGLE" || Shape == "CIRCLE" || Shape == "ARC" || Shape == "PIE")
            {

                if (defaultShapeProperty.LinePen.Width != 2)
                {
                    component.LinePen.Width = defaultShapeProperty.LinePen.Width;
                    component.PenWidth = defaultShapeProperty.LinePen.Width;
                }
            }
            else
            {
                component.LinePen.Width = defaultShapeProperty.LinePen.Width;
                component.PenWidth = defaultShapeProperty.LinePen.Width;
            }

        }

        public void GetDefaultPropertyLineDashStyle(ShapeComponent component)
        {
            // Uses the width already set by GetDefaultPropertyLineWidth. For example, a stored
            // width of 4 applied to a line makes it 4 wide, so the dash style is not copied; a
            // stored width of 1 lets it be copied.
            if (component.LinePen.Width <= 2)
            {
                component.LineStyle = defaultShapeProperty.LineStyle;
            }
        }

        /// <summary>
        /// Width must be applied before dash style, because the dash check reads the width just
        /// set.
        /// </summary>
        public void GetDefaultPropertyForLine(ShapeComponent component)
        {
            GetDefaultPropertyLineWidth(component);
            GetDefaultPropertyLineDashStyle(component);

            // An empty stored color (default Color) means no color was recorded, so both the pen
            // color and Text keep the component's own values; blink is copied regardless.
            if (!defaultShapeProperty.LinePen.Color.IsEmpty)
            {
                component.LinePen.Color = defaultShapeProperty.LinePen.Color;
                component.Text = defaultShapeProperty.Text;
            }
            component.Blink = defaultShapeProperty.Blink;
        }

        /// <summary>
        /// Applies the line settings first, then fill color and pattern. BackColor and ColorText
        /// are skipped together when the stored back color is empty, but the pattern is always
        /// copied.
        /// </summary>
        public void GetDefaultPropertyForCloseShape(ClosedShapeComponent component)
        {
            GetDefaultPropertyForLine(component);

            if (!defaultShapeProperty.BackColor.IsEmpty)
            {
                component.BackColor = defaultShapeProperty.BackColor;
                component.ColorText = defaultShapeProperty.ColorText;
            }

            component.SpeclPattern = defaultShapeProperty.SpeclPattern;
        }

        /// <summary>
        /// Only rectangles and circles reach this method, so they are the only shapes that receive
        /// the stored shadow.
        /// </summary>
        public void GetDefaultPropertyForShadowShape(ClosedShapeComponent component)
        {
            GetDefaultPropertyForCloseShape(component);
            component.Shadow = defaultShapeProperty.Shadow;
        }

        /// <summary>
        /// The stored line color is reused as the fill foreground and the stored back color as the
        /// fill background, so a fill picks up whatever line or closed shape was last recorded.
        /// </summary>
        private void GetDefaultPropertyForFill(FillComponent component)
        {
            component.FillForegroundColor = defaultShapeProperty.LinePen.Color;
            component.FillBackgroundColor = defaultShapeProperty.BackColor;

            ePattern pattern = (ePattern)defaultShapeProperty.SpeclPattern;

            // Any of these hatch-style patterns is replaced by E_NONE on a fill, and every other
            // stored pattern value is applied as-is after the int-to-ePattern cast.
            if (pattern == ePattern.DiagPattern || pattern == ePattern.CrossPattern || pattern == ePattern.RevDiagPattern ||
               pattern == ePattern.BrickDiagPattern || pattern == ePattern.BrickHozPatten || pattern == ePattern.BrickVertPattern ||
               pattern == ePattern.DotCrossPattern || pattern == ePattern.DotDiagPattern || pattern == ePattern.DotRevDiagPattern ||
               pattern == ePattern.DotRevDiagPattern || pattern == ePattern.WaveHozPattern || pattern == ePattern.WaveVertPattern ||
               pattern == ePattern.ZigzagHozPattern || pattern == ePattern.ZigzagVertPattern)
            {
                component.SelectedFillPattern = ePattern.E_NONE;
            }
            else
            {
                component.SelectedFillPattern = (ePattern)defaultShapeProperty.SpeclPattern;
            }

        }

        /// <summary>
        /// Mirrors GetLastSelectedPropertiesForShape with the same type groups, but writes the
        /// component's settings into defaultShapeProperty. An unlisted type records nothing.
        /// </summary>
        public void SetLastSelectedProperties(IComponent component)
        {
            switch (component.ComponentType)
            {
                case "LINE":
                case "POLYLINE":
                case "ARC":
                    SetDefaultPropertyForLine(component as ShapeComponent);
                    break;
                case "PENTAGON":
                case "TRIANGLE":
                case "PIE":
                case "POLYGON":
                case "DIAMOND":
                case "HEXAGON":
                case "OCTAGON":
                    SetDefaultPropertyForCloseShape(component as ClosedShapeComponent);
                    break;
                case "CIRCLE":
                case "RECTANGLE":
                    SetDefaultPropertyForShadowShape(component as ClosedShapeComponent);
                    break;
                case "FILL":
                    SetDefaultPropertyForFill(component as FillComponent);
                    break;
            }
        }

        /// <summary>
        /// Values are stored without any emptiness check. Recording a line with an empty color
        /// therefore makes the later Get calls skip both color and Text.
        /// </summary>
        public void SetDefaultPropertyForLine(ShapeComponent component)
        {
            defaultShapeProperty.LinePen.Width = component.LinePen.Width;
            defaultShapeProperty.PenWidth = component.PenWidth;
            defaultShapeProperty.LineStyle = component.LineStyle;
            defaultShapeProperty.LinePen.Color = component.LinePen.Color;
            defaultShapeProperty.Text = component.Text;
            defaultShapeProperty.Blink = component.Blink;
        }


        /// <summary>
        /// Closed shapes also store their Shadow, even though only rectangles and circles apply it
        /// when settings are read back.
        /// </summary>
        public void SetDefaultPropertyForCloseShape(ClosedShapeComponent component)
        {
            SetDefaultPropertyForLine(component);
            defaultShapeProperty.BackColor = component.BackColor;
            defaultShapeProperty.ColorText = component.ColorText;

            defaultShapeProperty.SpeclPattern = component.SpeclPattern;
            defaultShapeProperty.Shadow = component.Shadow;
        }

        public void SetDefaultPropertyForShadowShape(ClosedShapeComponent component)
        {
            SetDefaultPropertyForCloseShape(component);
            defaultShapeProperty.Shadow = component.Shadow;
        }

        /// <summary>
        /// Writes into the same LinePen.Color and BackColor fields that lines and closed shapes
        /// use, so recording a fill changes the color the next line or closed shape receives. The
        /// pattern is stored as its int value.
        /// </summary>
        public void SetDefaultPropertyForFill(FillComponent component)
        {
            defaultShapeProperty.LinePen.Color = component.FillForegroundColor;
            defaultShapeProperty.BackColor = component.FillBackgroundColor;
            defaultShapeProperty.SpeclPattern = (int)component.SelectedFillPattern;
        }


        #endregion
    }
}

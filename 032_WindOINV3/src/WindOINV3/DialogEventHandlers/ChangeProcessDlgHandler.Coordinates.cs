/*
 * Adapts a project to a newly selected operator-interface type. It rescales text fonts and
 * magnifications, recomputes part coordinates and sizes from the ratio between the old and new
 * base screen sizes, and clears or rewrites project, FTP and network settings the new type does
 * not support. ChangeT2FForOITypeChange records the old type's capabilities in the isOld* flags,
 * fills baseScreenSizeForZoom, newScreenSizeForZoom and baseScreenSize, and then switches the
 * current type. The zooming and clamping helpers read those size fields, and
 * ChangeQ2FForOITypeChange compares the isOld* flags with the new type. Warnings about changed
 * values are collected in CharMessageLst.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using WindLDR.CommonExceptions;
using WindLDR.CommonInterfaces;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindLDR.MessageHandler;
using WindLDR.Serialization;
using GartaVan.BACNet.DataClasses;
using WindOINV3.CDC;
using WindOINV3.Common;
using WindOINV3.Common.CDC;
using WindOINV3.Common.CDC.DataDisplayCDC;
using WindOINV3.Data.DataObjects;
using WindOINV3.Common.MultiOIType;
using WindOINV3.Data.DataObjects.ShapeComponents;
using WindOINV3.Drawing;
using WindOINV3.Drawing.Interfaces;
using WindOINV3.ProjectDB;

namespace WindOINV3.DialogEventHandlers
{
    public partial class ChangeProcessDlgHandler
    {
        /// <summary>
        /// Chooses a size conversion by font kind. Text components look up their font name through
        /// GetFoneName, while parts read it from partDataCDC. After the font step, list and log
        /// displays get their line height recomputed, and chart scale ticks are converted by their
        /// own tick font type.
        /// </summary>
        private void ConvertTextSizeForComponent(IComponent comp, IDrawScreen convertingScreen)
        {
            // This is null for anything that is not a PartObjectComponent, so the part branch
            // below skips components that are neither text nor parts, and it also skips parts
            // without data.
            PartObjectComponent partObjectComponent = comp as PartObjectComponent;
            if (comp.ComponentType == Common.Enums.ComponentTypes.TEXTCOMPONENT)
            {
                TextComponent textComponent = comp as TextComponent;
                // The stroke font name comes from the resource manager, so this comparison depends
                // on that string rather than on a literal.
                string multiByteFontName = XMLResourceManager.Default.GetMLString("WNV_FONT_STROKE_50");
                string convertedFontName = this.GetFoneName(textComponent.TextCDC.EntityType, textComponent.TextCDC.FontIndex);
                if (convertedFontName == multiByteFontName)
                {
                    textComponent.TextCDC.FontSizeIndex = ConvertStrokeAnd7SegmentSize(textComponent.TextCDC.FontSizeIndex);
                }
                else if (convertedFontName == "Windows")
                {
                    ConvertWindowsFontByComponent(comp);
                }
                else
                {
                    // The second argument tells ConvertMagnification whether it is converting
                    // width or height.
                    textComponent.TextCDC.WidthMagnification = ConvertMagnification(textComponent.TextCDC.WidthMagnification, true);
                    textComponent.TextCDC.HeightMagnification = ConvertMagnification(textComponent.TextCDC.HeightMagnification, false);
                }
            }
            else if (partObjectComponent != null && partObjectComponent.partDataCDC != null)
            {
                // This is the same object as partObjectComponent.partDataCDC.
                PartDataCDC partDataCDC = (comp as PartObjectComponent).partDataCDC;
                // This stays 0 unless the font is not Windows, Stroke or 7-Segment and the part is
                // an alarm list, alarm log or data log display. SetDisplayLineHeight receives it
                // further down.
                int lineNumberConvertInIndicator = 0;
                string partFontName = partDataCDC.FontName;
                if (partFontName == "Windows")
                {
                    ConvertWindowsFontByComponent(comp);
                }
                else if (partFontName == "Stroke")
                {
                    // Stroke buttons, lamps and switches keep their size in FontSizeIndex, while
                    // the display, input and calendar parts keep it in FontWidth. Part types that
                    // are not listed keep their font size.
                    switch (comp.ComponentType)
                    {
                        case Common.Enums.ComponentTypes.BITBUTTON:
                        case Common.Enums.ComponentTypes.KEYBUTTON:
                        case Common.Enums.ComponentTypes.PILOTLAMP:
                        case Common.Enums.ComponentTypes.WORDBUTTON:
                        case Common.Enums.ComponentTypes.GOTOSCREENBUTTON:
                        case Common.Enums.ComponentTypes.PRINTBUTTON:
                        case Common.Enums.ComponentTypes.MULTIBUTTON:
                        case Common.Enums.ComponentTypes.SELECTORSWITCH:
                        case Common.Enums.ComponentTypes.MULTISTATELAMP:
                            partDataCDC.FontSizeIndex = ConvertStrokeAnd7SegmentSize(partDataCDC.FontSizeIndex);
                            break;
                        case Common.Enums.ComponentTypes.NUMERICALDISPLAY:
                        case Common.Enums.ComponentTypes.NUMERICALINPUT:
                        case Common.Enums.ComponentTypes.CHARACTERINPUT:
                        case Common.Enums.ComponentTypes.MESSAGEDISPLAY:
                        case Common.Enums.ComponentTypes.MESSAGESWITCHINGDISPLAY:
                        case Common.Enums.ComponentTypes.CALENDAR:
                            // FontWidth is a byte, so the converted int is cast back to byte.
                            partDataCDC.FontWidth = (byte)ConvertStrokeAnd7SegmentSize(partDataCDC.FontWidth);
                            break;
                    }
                }
                else if (partFontName == "7-Segment")
                {
                    // 7-Segment parts are converted through FontWidth whatever their component
                    // type.
                    partDataCDC.FontWidth = (byte)ConvertStrokeAnd7SegmentSize(partDataCDC.FontWidth);
                }
                else
                {
                    // The line count is read before the magnifications below change.
                    if (comp.ComponentType == Common.Enums.ComponentTypes.ALARMLISTDISPLAY
                        || comp.ComponentType == Common.Enums.ComponentTypes.ALARMLOGDISPLAY
                        || comp.ComponentType == Common.Enums.ComponentTypes.DATALOGDISPLAY)
                    {
                        lineNumberConvertInIndicator = GetLineNumberOfDisplay(comp);
                    }

                    // The height magnification is converted after the width, with false marking
                    // the height axis.
                    partDataCDC.WidthMagnification = ConvertMagnification(partDataCDC.WidthMagnification, true);
                    // Gets old OIType's Magnification value
                    WindOINV3.CDC.Helper.CheckAndGetMagnification(partDataCDC.HeightMagnification);
                    partDataCDC.HeightMagnification = ConvertMagnification(partDataCDC.HeightMagnification, false);
                }

                // This switch runs for every part with data, after the font conversion above,
                // whichever font branch was taken.
                switch (comp.ComponentType)
                {
                    case Common.Enums.ComponentTypes.ALARMLISTDISPLAY:
                    case Common.Enums.ComponentTypes.ALARMLOGDISPLAY:
                    case Common.Enums.ComponentTypes.DATALOGDISPLAY:
                        // For Windows, Stroke or 7-Segment fonts, 0 is passed here as the line
                        // number.
                        this.SetDisplayLineHeight(comp, convertingScreen, lineNumberConvertInIndicator);
                        break;
                    case Common.Enums.ComponentTypes.BARCHART:
                        // The code treats a BARCHART part's data as a BarChartCDC and dereferences
                        // it without a null check.
                        BarChartCDC objBarChartCDC = partDataCDC as BarChartCDC;
                        byte fontTypeOfScale;
                        // Width and retention graphs convert the X-axis scale ticks, and height
                        // and quantity graphs convert the Y-axis ticks. Any other graph type is
                        // left unchanged.
                        if (objBarChartCDC.GraphType == eGraphType.WIDTH || objBarChartCDC.GraphType == eGraphType.RETENTION)
                        {
                            fontTypeOfScale = objBarChartCDC.AxisData.XScalePageStr.Tick_byFontType;
                            // Tick font type 0 is converted with ConvertMagnification, as
                            // magnified part fonts are. Types 1 and 2 use the same size conversion
                            // as Stroke and 7-Segment fonts. Other values are left as they are.
                            if (fontTypeOfScale == 0)
                            {
                                objBarChartCDC.AxisData.XScalePageStr.TickWidthMagnification = ConvertMagnification(objBarChartCDC.AxisData.XScalePageStr.TickWidthMagnification, true);
                                objBarChartCDC.AxisData.XScalePageStr.TickHeightMagnification = ConvertMagnification(objBarChartCDC.AxisData.XScalePageStr.TickHeightMagnification, false);
                            }
                            else if (fontTypeOfScale == 1 || fontTypeOfScale == 2)
                            {
                                objBarChartCDC.AxisData.XScalePageStr.Tick_byFontWidth = (byte)ConvertStrokeAnd7SegmentSize(objBarChartCDC.AxisData.XScalePageStr.Tick_byFontWidth);
                            }
                        }
                        else if (objBarChartCDC.GraphType == eGraphType.HEIGHT || objBarChartCDC.GraphType == eGraphType.QUANTITY)
                        {
                            fontTypeOfScale = objBarChartCDC.AxisData.YScalePageStr.Tick_byFontType;

                            if (fontTypeOfScale == 0)
                            {
                                objBarChartCDC.AxisData.YScalePageStr.TickWidthMagnification = ConvertMagnification(objBarChartCDC.AxisData.YScalePageStr.TickWidthMagnification, true);
                                objBarChartCDC.AxisData.YScalePageStr.TickHeightMagnification = ConvertMagnification(objBarChartCDC.AxisData.YScalePageStr.TickHeightMagnification, false);
                            }
                            else if (fontTypeOfScale == 1 || fontTypeOfScale == 2)
                            {
                                objBarChartCDC.AxisData.YScalePageStr.Tick_byFontWidth = (byte)ConvertStrokeAnd7SegmentSize(objBarChartCDC.AxisData.YScalePageStr.Tick_byFontWidth);
                            }
                        }
                        break;
                    case Common.Enums.ComponentTypes.LINECHART:
                        // The code treats a LINECHART part's data as a LineChartCDC.
                        LineChartCDC objLineChartCDC = partDataCDC as LineChartCDC;
                        // Each Y scale is converted independently by its own tick font type. The X
                        // axis is not touched here.
                        foreach (Y_SCALE_DATA_STRUCT objY_SCALE_STRUCT in objLineChartCDC.AxisData.YAxisData.LstYScaleData)
                        {
                            fontTypeOfScale = objY_SCALE_STRUCT.YScalePageStr.Tick_byFontType;

                            if (fontTypeOfScale == 0)
                            {
                                objY_SCALE_STRUCT.YScalePageStr.TickWidthMagnification = ConvertMagnification(objY_SCALE_STRUCT.YScalePageStr.TickWidthMagnification, true);
                                objY_SCALE_STRUCT.YScalePageStr.TickHeightMagnification = ConvertMagnification(objY_SCALE_STRUCT.YScalePageStr.TickHeightMagnification, false);
                            }
                            else if (fontTypeOfScale == 1 || fontTypeOfScale == 2)
                            {
                                objY_SCALE_STRUCT.YScalePageStr.Tick_byFontWidth = (byte)ConvertStrokeAnd7SegmentSize(objY_SCALE_STRUCT.YScalePageStr.Tick_byFontWidth);
                            }
                        }

                        break;
                }
            }
        }
        /// <summary>
        /// Zooms the start point and the size separately, then builds the end point as start plus
        /// size and lets CheckMiniSize adjust it. The result is written both to the part data and
        /// to the component, and Width and Height are refreshed from the final points.
        /// </summary>
        private void ConvertCoordinateAndSizeForPartComponent(IComponent comp, IDrawScreen convertingScreen)
        {
            // Width and Height are first rebuilt from the current points. Math.Abs keeps them
            // positive if the end lies left of or above the start.
            comp.Width = Math.Abs(comp.EndPoint.X - comp.StartPoint.X);
            comp.Height = Math.Abs(comp.EndPoint.Y - comp.StartPoint.Y);

            // The code assumes comp is a PartObjectComponent with non-null data.
            PartDataCDC cd = (comp as PartObjectComponent).partDataCDC;
            Point startPoint = this.ConvertCoordinateAsZooming(comp.StartPoint);

            Point sizePoint = new Point();
            // QR code displays are not zoomed. Their size passes through CalaculateMinLength and
            // is only enlarged to fit the QR image.
            if (cd.EntityType == eEntityType.E_QRCODEDISPLAY)
            {
                comp.Width = this.CalaculateMinLength(comp.Width);
                comp.Height = this.CalaculateMinLength(comp.Height);

                // This default minimum applies when the message comes from a text ID or is empty.
                int minSize = 42;
                if (!((QRCodeDisplayCDC)cd).UseTextID
                    && !string.IsNullOrEmpty(((QRCodeDisplayCDC)cd).TextMessage))
                {
                    // Every \@ sequence is removed from the message before the image size is
                    // measured.
                    Size imageSize = WindOINV3.CDC.Helper.GetQRImageSize(((QRCodeDisplayCDC)cd).TextMessage.Replace(@"\@", string.Empty), ((QRCodeDisplayCDC)cd).EcLevel, 2, Color.Black, Color.White);
                    minSize = imageSize.Width;
                }
                // The margin is added on both sides. For example, a 58-pixel image with a margin
                // of 4 gives a minimum of 66.
                minSize += ((QRCodeDisplayCDC)cd).Margin * 2;

                // If either side is below the minimum, both sides are set to it, so the part
                // becomes square. For example, 100x50 with a minimum of 66 becomes 66x66.
                if (minSize > comp.Width || minSize > comp.Height)
                {
                    comp.Width = minSize;
                    comp.Height = minSize;
                }
                sizePoint = new Point(comp.Width, comp.Height);
            }
            else
            {
                // The size is scaled with isZooming set to true, so this path does no screen-edge
                // clamping.
                sizePoint = this.ConvertCoordinate(comp.Width, comp.Height, true);
            }

            // The end point is the zoomed start plus the zoomed size. For example, with a base
            // width of 240 and a new width of 480, a start X of 10 becomes 20 and a width of 50
            // becomes 100, so the end X is 120.
            var sizeEndPoint = new Point(startPoint.X + sizePoint.X, startPoint.Y + sizePoint.Y);
            // CheckMiniSize takes the end point by reference and may move it.
            CheckMiniSize(startPoint, ref sizeEndPoint, comp);

            // The part data and the component get the same points, which keeps the two in step.
            cd.ptStart = startPoint;
            comp.StartPoint = cd.ptStart;
            cd.ptEnd = sizeEndPoint;
            comp.EndPoint = cd.ptEnd;

            // Width and Height are recomputed because QR sizing or CheckMiniSize may have changed
            // the extent.
            comp.Width = Math.Abs(comp.EndPoint.X - comp.StartPoint.X);
            comp.Height = Math.Abs(comp.EndPoint.Y - comp.StartPoint.Y);
        }
        /// <summary>
        /// Clamps a position so that an item of the given size stays inside baseScreenSize. When x
        /// is at least W - w, x becomes W - w - 1, and the same holds for y. For example, W=800,
        /// w=100 and x=750 gives 699.
        /// </summary>
        private Point CheckMaxWidthAndHeight(int coordinateX, int coordinateY, Size size)
        {
            // With the default zero size, any x at or beyond the screen width becomes W - 1.
            coordinateX = coordinateX >= this.baseScreenSize.Width - size.Width ?
                this.baseScreenSize.Width - size.Width - 1 : coordinateX;
            coordinateY = coordinateY >= this.baseScreenSize.Height - size.Height ?
                this.baseScreenSize.Height - size.Height - 1 : coordinateY;

            // Negative values are fixed last, so an item larger than the screen is placed at 0.
            if (coordinateX < 0)
            {
                coordinateX = 0;
            }
            if (coordinateY < 0)
            {
                coordinateY = 0;
            }
            return new Point(coordinateX, coordinateY);
        }
        /// <summary>
        /// The zooming path scales each axis by the ratio of the new to the base zoom size and does
        /// not clamp. The other path clamps to baseScreenSize with the given size, which defaults
        /// to 0x0.
        /// </summary>
        private Point ConvertCoordinate(int coordinateX, int coordinateY, bool isZooming, Size size = new Size())
        {
            Point newPoint;
            if (isZooming)
            {
                coordinateX = this.CalculateZoomingWidth(coordinateX);
                coordinateY = this.CalculateZoomingHeight(coordinateY);
                newPoint = new Point(coordinateX, coordinateY);
            }
            else
            {
                newPoint = this.CheckMaxWidthAndHeight(coordinateX, coordinateY, size);
            }
            return newPoint;
        }
        /// <summary>
        /// uint times int is computed as long, then divided, truncated and cast back to uint. For
        /// example, 100 * 800 / 320 gives 250. A zero base size throws DivideByZeroException.
        /// </summary>
        private uint ConvertCoordinateForUnit(uint metaData, bool isWidth)
        {
            uint newMetaData;
            if (isWidth)
            {
                newMetaData = (uint)(metaData * this.newScreenSizeForZoom.Width / this.baseScreenSizeForZoom.Width);
            }
            else
            {
                newMetaData = (uint)(metaData * this.newScreenSizeForZoom.Height / this.baseScreenSizeForZoom.Height);
            }
            return newMetaData;
        }
        /// <summary>
        /// Both divisions are integer divisions, so the ratio is truncated before it is halved. For
        /// example, 800/320 = 2 and halving gives 1, while 480/320 = 1 and halving gives 0, so any
        /// ratio below 2 returns 0.
        /// </summary>
        private int ConvertCoordinateForMagnification(bool isWidth)
        {
            int rate;
            if (isWidth)
            {
                rate = this.newScreenSizeForZoom.Width / baseScreenSizeForZoom.Width / 2;
            }
            else
            {
                rate = this.newScreenSizeForZoom.Height / baseScreenSizeForZoom.Height / 2;
            }
            return rate;
        }
        /// <summary>
        /// Multiplying before dividing keeps fractional ratios. For example, 100 * 480 / 320 gives
        /// 150, and results truncate toward zero.
        /// </summary>
        private int CalculateZoomingHeight(int sourceData)
        {
            return sourceData * this.newScreenSizeForZoom.Height / this.baseScreenSizeForZoom.Height;
        }
        private int CalculateZoomingWidth(int sourceData)
        {
            return sourceData * this.newScreenSizeForZoom.Width / this.baseScreenSizeForZoom.Width;
        }
        /// <summary>
        /// Points are zoomed without any clamping to the screen edge.
        /// </summary>
        private Point ConvertCoordinateAsZooming(Point point)
        {
            return this.ConvertCoordinate(point.X, point.Y, true);
        }
        /// <summary>
        /// Settings are pruned for the newly selected type. The old type's capabilities and its
        /// base zoom size are read before SetCurrentOITypeAndModel switches the type, and every
        /// check after that call asks the new type. Reordering these steps would compare the new
        /// type with itself.
        /// </summary>
        private void ChangeT2FForOITypeChange(ref ProjectSettingCDC projectSettingCDC)
        {
            // This is kept in a local so the battery warning further down can be switched on only
            // when support is new.
            bool oldSupportBatteryLowCheckOrGetClock = CurrentOITypeHelper.Instance.CurrentOIType.IsBatteryLowCheckOrInitClockDataExists();
            this.isOldSupportInching = CurrentOITypeHelper.Instance.CurrentOIType.IsInchingEnabled();
            this.isOldAudioInputEnabled = CurrentOITypeHelper.Instance.CurrentOIType.IsAudioInputEnabled();
            this.isOldNeedWindLDR = CurrentOITypeHelper.Instance.CurrentOIType.IsNeedWindLDR();
            this.isOldSupportCOM3 = CurrentOITypeHelper.Instance.CurrentOIType.IsCOM3Enable();
            this.isOldSupportHiragana = CurrentOITypeHelper.Instance.CurrentOIType.IsHiraganaKeyBoardEnabled();
            this.isOldOITypeColor = CurrentOITypeHelper.Instance.CurrentOIType.IsCurrentTypeColor();

            // Projects converted from the old format use a fixed base of 240 by HUNDRED instead of
            // the current type's base screen size.
            if (GlobalFunctions.IsConvertingOldProjectFromNV3)
            {
                Size newBaseScreenSizeForV3Coversion = new Size(240, HUNDRED);

                // For vertical installations, width and height are swapped, so 240xHUNDRED becomes
                // HUNDREDx240.
                if (projectSettingCDC.InstallationType == eInstallationType.VerticalRight
                            || projectSettingCDC.InstallationType == eInstallationType.VerticalLeft)
                {
                    int aTemp = newBaseScreenSizeForV3Coversion.Height;
                    newBaseScreenSizeForV3Coversion.Height = newBaseScreenSizeForV3Coversion.Width;
                    newBaseScreenSizeForV3Coversion.Width = aTemp;
                }

                this.baseScreenSizeForZoom = newBaseScreenSizeForV3Coversion;
            }
            else
            {
                // This query runs before the type switch, so it returns the old type's base screen
                // size.
                this.baseScreenSizeForZoom = ConfigurationDataBase.Default.ScreeenData.QueryScreenWidthAndHeight(@"Base Screen");
            }

            if (CurrentOITypeHelper.Instance.CurrentOIType.IsStartLogoVisible()
                    && projectSettingCDC.UseStartLogoPicture == eCheckState.E_CHECKED)
            {
                // When the configured type string already equals the selection, the logo is kept
                // and transformed for the new installation. Otherwise the logo option is cleared
                // and its temporary folder is deleted recursively.
                if (WindOINV3.CDC.Helper.GetOITypeString(ConfigurationDataBase.Default.GetCurrentOIType()) == this.oiHostType.SelectedOIType)
                {
                    //still keep the start logo image
                    //add this to support it would be zoom at the time of the same oi type

                    WindOINV3.CDC.Helper.TransformLogoPictureForOIConvert(this.oiHostType.InstallationType,
                        ConfigurationDataBase.Default.ScreeenData.QueryBaseScreenSizeIgnoreInstallation(), WNVManager.Default.TemporaryFolderPath);
                }
                else
                {
                    projectSettingCDC.UseStartLogoPicture = eCheckState.E_UNCHECKED;
                    string sTempDir = WindOINV3.CDC.Helper.GetStartLogoFolderPath(WNVManager.Default.TemporaryFolderPath);
                    if (Directory.Exists(sTempDir))
                    {
                        Directory.Delete(sTempDir, true);
                    }
                }
            }

            // From this call on, CurrentOIType and GetCurrentOIType report the selected type.
            ConfigurationDataBase.Default.SetCurrentOITypeAndModel(this.oiHostType.SelectedOIType, this.oiHostType.SelectedModel);
            projectSettingCDC.eOIType = ConfigurationDataBase.Default.GetCurrentOIType();

            projectSettingCDC.InstallationType = this.oiHostType.InstallationType;
            WNVManager.Default.objProjectSurrogateCDC.InstallationType = this.oiHostType.InstallationType;

            // When zooming, the new base screen size is both the zoom target and the clamping
            // bound. Otherwise only baseScreenSize changes, and newScreenSizeForZoom keeps its
            // previous value.
            if (this.isZoomingConversion)
            {
                this.newScreenSizeForZoom = ConfigurationDataBase.Default.ScreeenData.QueryScreenWidthAndHeight(@"Base Screen");
                this.baseScreenSize = this.newScreenSizeForZoom;
            }
            else
            {
                this.baseScreenSize = ConfigurationDataBase.Default.ScreeenData.QueryScreenWidthAndHeight(@"Base Screen");
            }

            #region sound setting
            // When user sounds are unavailable, an enabled touch sound falls back to predefined
            // sound 0. If touch sound is off, SoundType stays UserSound.
            if (!CurrentOITypeHelper.Instance.CurrentOIType.IsSoundFileAvailable()
                    && projectSettingCDC.SoundType == SoundType.UserSound)
            {
                if (projectSettingCDC.TouchSound == eCheckState.E_CHECKED)
                {
                    projectSettingCDC.SoundType = SoundType.PredefinedSound;
                    projectSettingCDC.SoundID = 0;
                }
            }
            #endregion

            #region MessingFilePath
            // This applies only when moving from a non-Linux type to a Linux-series type. A folder
            // name that is invalid on Linux produces a warning and is reset to HGDATA01.
            if (!this.isOldLinuxOIType && CurrentOITypeHelper.Instance.CurrentOIType.IsLinuxSeries()
                && !string.IsNullOrEmpty(WNVManager.Default.projectSettingCDC.CFAccessFolder)
                && WindOINV3.CDC.Helper.IsInvalidLinuxFileName(
                    WNVManager.Default.projectSettingCDC.CFAccessFolder, false))
            {
                IError error = new Error(this.InvalidMessOfExtMemoInProjectSetting, Severity.Warning,
                    ErrorCategory.User, ProjectDialog.PROJECT_SETTINGS, null);
                CharMessageLst.Add(error);
                projectSettingCDC.CFAccessFolder = "HGDATA01";
            }
            #endregion

            #region Coordinate of Project Setting Screen 
            // The settings-screen position is zoomed when isZoomingConversion is true. Otherwise
            // it is clamped into the new base screen as a zero-size item.
            Point projectSettingCoordinate = this.ConvertCoordinate(Convert.ToInt32(projectSettingCDC.CordinateX),
                Convert.ToInt32(projectSettingCDC.CordinateY), this.isZoomingConversion);
            // The results are narrowed back to short to fit the settings fields.
            projectSettingCDC.CordinateX = (short)projectSettingCoordinate.X;
            projectSettingCDC.CordinateY = (short)projectSettingCoordinate.Y;
            #endregion

            #region CreateIdentifer TimeStamp
            projectSettingCDC.Modified = WNVManager.GetCurrentTime();
            #endregion

            // Without an expansion module, the option, script and execution period are zeroed.
            if (!CurrentOITypeHelper.Instance.CurrentOIType.IsExpansionModuleVisible())
            {
                projectSettingCDC.OptionSettings = 0;
                projectSettingCDC.ScriptID = 0;
                projectSettingCDC.ExecutionPeriod = 0;
            }
            // If the new type lacks battery checking, the warning is turned off. If support is
            // new, it is turned on. If both types support it, the user's choice stays.
            if (!CurrentOITypeHelper.Instance.CurrentOIType.IsBatteryLowCheckOrInitClockDataExists())
            {
                projectSettingCDC.BatteryWarning = eCheckState.E_UNCHECKED;
            }
            else if (!oldSupportBatteryLowCheckOrGetClock && CurrentOITypeHelper.Instance.CurrentOIType.IsBatteryLowCheckOrInitClockDataExists())
            {
                projectSettingCDC.BatteryWarning = eCheckState.E_CHECKED;
            }

            // When hiragana keyboard support is lost, bits 19 through 23 are cleared. The updated
            // font information is stored both in CommunicationCDC and in the static
            // PartDataCDC.FontInfo.
            if (this.isOldSupportHiragana && !CurrentOITypeHelper.Instance.CurrentOIType.IsHiraganaKeyBoardEnabled())
            {
                uint fontInformation = WNVManager.Default.CommunicationCDC.m_dwFontInformation;
                WindOINV3.CDC.Helper.RemoveBit(19, ref fontInformation);
                WindOINV3.CDC.Helper.RemoveBit(20, ref fontInformation);
                WindOINV3.CDC.Helper.RemoveBit(21, ref fontInformation);
                WindOINV3.CDC.Helper.RemoveBit(22, ref fontInformation);
                WindOINV3.CDC.Helper.RemoveBit(23, ref fontInformation);
                WNVManager.Default.CommunicationCDC.m_dwFontInformation = fontInformation;
                PartDataCDC.FontInfo = fontInformation;
            }
            // Types with outline fonts have the large-font option turned off.
            if (CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled())
            {
                projectSettingCDC.UseLargeFont = eCheckState.E_UNCHECKED;
            }

            if (!CurrentOITypeHelper.Instance.CurrentOIType.IsStartLogoVisible())
            {
                projectSettingCDC.UseStartLogoPicture = eCheckState.E_UNCHECKED;
            }

            // User IDs 1 through 15 are checked. Every leading # is stripped, so ##op becomes op
            // and a name made only of # becomes empty. Each changed user adds one warning.
            if (!CurrentOITypeHelper.Instance.CurrentOIType.IsSupportUserNameUsingSharpAsStart())
            {
                IError error = null;
                for (int i = 0; i < 15; i++)
                {
                    bool isModify = false;
                    // Find returns null when no user has this ID, and that user is skipped.
                    UserPasswordCDC objUserPasswordCDC = UserManagerCDC.Instance.UserPasswordCDCArry.Find(user => user.UserID == i + 1);
                    if (objUserPasswordCDC != null && !string.IsNullOrEmpty(objUserPasswordCDC.UserName))
                    {
                        while (objUserPasswordCDC.UserName.StartsWith("#"))
                        {
                            objUserPasswordCDC.UserName = objUserPasswordCDC.UserName.Substring(1);
                            isModify = true;
                        }
                        if (isModify)
                        {
                            error = new Error(this.InvalidMessOfSecurity, Severity.Warning,
                            ErrorCategory.User, ProjectDialog.USER_ACCOUNT, null);
                            CharMessageLst.Add(error);
                        }
                    }
                }
            }

            // Glove mode is switched off when the new type does not support it, and the subfolder
            // transfer option below is handled the same way.
            if (!CurrentOITypeHelper.Instance.CurrentOIType.IsEnableGloveModeSupport())
            {
                projectSettingCDC.EnableGloveMode = eCheckState.E_UNCHECKED;
            }
            if (!CurrentOITypeHelper.Instance.CurrentOIType.IsTranFilesToSubfoDirAftCreSubfoDirSupport())
            {
                projectSettingCDC.TranFilesToSubfoDirAftCreSubfoDir = eCheckState.E_UNCHECKED;
            }
        }
        /// <summary>
        /// Reads the selected type's INI path and asks for its protocol list for the given
        /// interface. If SetINIFilePath returns false, the list stays empty and the method returns
        /// false.
        /// </summary>
        private bool IsCommunicationInterfaceSupported(string selectedOIType, eCommunicationInterfaceType communicationInterface, eSelectableProtocol selectedProtocol)
        {
            List<string> communicationInterfaceProtocolsOfOIType = new List<string>();
            string iniFilePath = ConfigurationDataBase.Default.GetINIFilePathFromOITypeString(selectedOIType);
            if (ConfigurationDataBase.Default.SetINIFilePath(iniFilePath))
            {
                communicationInterfaceProtocolsOfOIType = ConfigurationDataBase.Default.OItypeData.QueryCommunicationInterfaceProtocolForOIType(communicationInterface, Path.GetFileName(iniFilePath));
            }

            // Each protocol entry string is parsed with Convert.ToInt32 and compared to the enum's
            // numeric value. An entry that is not numeric throws FormatException.
            return communicationInterfaceProtocolsOfOIType.Any(ifType => Convert.ToInt32(ifType) == Convert.ToInt32(selectedProtocol));
        }
        /// <summary>
        /// Adjusts FTP server and transfer settings and the BACnet, EtherNet/IP, SNTP and SNS
        /// settings after the type switch. It compares the new type with isOldLinuxOIType and the
        /// isOld BACnet flags, and it adds warnings to CharMessageLst when it rewrites a path.
        /// </summary>
        private void ChangeQ2FForOITypeChange()
        {
            FTPServerManagerCDC ftpServerCDC = WNVManager.Default.projectCDC.FTPServerManagerCDC;
            this.ConvertFTPServerTimeOut(ftpServerCDC);
            FTPFileTransferCDC ftpFileTransferCDC = WNVManager.Default.projectCDC.FtpFileTransferCDC;
            // When the new type has neither an SD card nor USB1, SD card endpoints are redirected
            // to internal memory. This is skipped when no transfer data exists.
            if (!CurrentOITypeHelper.Instance.CurrentOIType.IsSDMemoryCardOrUSB1Enable()
                 && ftpFileTransferCDC != null)
            {
                foreach (FTPFileTransferSettingCDC ftpFileTransferSettingCDC in ftpFileTransferCDC.FtpFileTransferSettingCDCList)
                {
                    if (ftpFileTransferSettingCDC.SourceExternalMemoryType == FTPExternalMemoryType.SDMemoryCard)
                    {
                        ftpFileTransferSettingCDC.SourceExternalMemoryType = FTPExternalMemoryType.InternalMemory;
                    }
                    if (ftpFileTransferSettingCDC.DestinationExternalMemoryType == FTPExternalMemoryType.SDMemoryCard)
                    {
                        ftpFileTransferSettingCDC.DestinationExternalMemoryType = FTPExternalMemoryType.InternalMemory;
                    }
                }
            }
            IError error = null;

            // Path rewriting happens only when the type moves between Linux and non-Linux series.
            if (this.isOldLinuxOIType != CurrentOITypeHelper.Instance.CurrentOIType.IsLinuxSeries())
            {
                // The server location is cleared only when moving to Linux and the location is
                // invalid as a Linux file name.
                if (WNVManager.Default.projectSettingCDC.FTPServerCDC.EnableFunction == eCheckState.E_CHECKED
                    && WNVManager.Default.projectSettingCDC.FTPServerCDC.ChkSpecifyTarget
                    && !string.IsNullOrEmpty(WNVManager.Default.projectSettingCDC.FTPServerCDC.Location)
                    && !this.isOldLinuxOIType
                    && WindOINV3.CDC.Helper.IsInvalidLinuxFileName(WNVManager.Default.projectSettingCDC.FTPServerCDC.Location, true))

                {
                    WNVManager.Default.projectSettingCDC.FTPServerCDC.Location = string.Empty;

                    error = new Error(this.InvalidMessOfFTPServer, Severity.Warning,
                     ErrorCategory.User, ProjectDialog.PROJECT_SETTINGS, null);
                    CharMessageLst.Add(error);
                }

                if (ftpFileTransferCDC != null)
                {
                    foreach (FTPFileTransferSettingCDC transferSettingCDC in ftpFileTransferCDC.FtpFileTransferSettingCDCList)
                    {
                        // One warning object per transfer setting is shared by source and
                        // destination, so it can be added up to twice.
                        error = new Error(string.Format(this.InvalidMessOfFileTransfer, transferSettingCDC.NumberID), Severity.Warning,
                        ErrorCategory.User, ProjectDialog.FTP_TRANSFER, null);

                        if (transferSettingCDC.SourceLocationOption == FTPLocationOption.SpecifyTarget
                            && !string.IsNullOrEmpty(transferSettingCDC.SourceLocation))
                        {
                            bool isChanged = false;

                            // Moving from Linux to non-Linux turns / into \, except for USBMemory2
                            // sources. Moving to Linux turns \ into /, so LOG\DAY becomes LOG/DAY,
                            // and a path that is still invalid is replaced by CFAccessFolder.
                            if (this.isOldLinuxOIType && transferSettingCDC.SourceLocation.Contains("/")
                                && transferSettingCDC.SourceExternalMemoryType != FTPExternalMemoryType.USBMemory2)
                            {
                                transferSettingCDC.SourceLocation = transferSettingCDC.SourceLocation.Replace("/", "\\");
                                isChanged = true;
                            }
                            else if (!this.isOldLinuxOIType)
                            {
                                if (transferSettingCDC.SourceLocation.Contains("\\"))
                                {
                                    transferSettingCDC.SourceLocation = transferSettingCDC.SourceLocation.Replace("\\", "/");
                                    isChanged = true;
                                }
                                if (WindOINV3.CDC.Helper.IsInvalidLinuxFileName(transferSettingCDC.SourceLocation, true))
                                {
                                    transferSettingCDC.SourceLocation = WNVManager.Default.projectSettingCDC.CFAccessFolder;
                                    isChanged = true;
                                }
                            }

                            if (isChanged)
                            {
                                CharMessageLst.Add(error);
                            }
                        }
                        // Destination paths follow the same rules as source paths.
                        if (transferSettingCDC.DestinationLocationOption == FTPLocationOption.SpecifyTarget
                            && !string.IsNullOrEmpty(transferSettingCDC.DestinationLocation))
                        {
                            bool isChanged = false;

                            if (this.isOldLinuxOIType && transferSettingCDC.DestinationLocation.Contains("/")
                                && transferSettingCDC.DestinationExternalMemoryType != FTPExternalMemoryType.USBMemory2)
                            {
                                transferSettingCDC.DestinationLocation = transferSettingCDC.DestinationLocation.Replace("/", "\\");
                                isChanged = true;
                            }
                            else if (!this.isOldLinuxOIType)
                            {
                                if (transferSettingCDC.DestinationLocation.Contains("\\"))
                                {
                                    transferSettingCDC.DestinationLocation = transferSettingCDC.DestinationLocation.Replace("\\", "/");
                                    isChanged = true;
                                }
                                if (WindOINV3.CDC.Helper.IsInvalidLinuxFileName(transferSettingCDC.DestinationLocation, true))
                                {
                                    transferSettingCDC.DestinationLocation = WNVManager.Default.projectSettingCDC.CFAccessFolder;
                                    isChanged = true;
                                }
                            }

                            if (isChanged)
                            {
                                CharMessageLst.Add(error);
                            }
                        }
                    }
                }
            }
            // When BACnet is unsupported, it is switched off. The data table is reset only if the
            // old type started BACnet through NV.
            if (!CurrentOITypeHelper.Instance.CurrentOIType.IsBacnetEnabled())
            {
                WNVManager.Default.projectSettingCDC.IsUseBACnet = false;
                if (this.isOldSupportBACNetStartByNV)
                {
                    WNVManager.Default.projectSettingCDC.BACNetDataTable = new BACnetIPDataTable();
                }
            }
            // Even when BACnet is supported, a change in whether it starts through NV disables
            // BACnet and resets its table.
            if (this.isOldSupportBACNet && this.isOldSupportBACNetStartByNV != CurrentOITypeHelper.Instance.CurrentOIType.IsBACNetStartingByNV())
            {
                WNVManager.Default.projectSettingCDC.IsUseBACnet = false;
                WNVManager.Default.projectSettingCDC.BACNetDataTable = new BACnetIPDataTable();
            }
            if (!CurrentOITypeHelper.Instance.CurrentOIType.IsEtherNetIPEnabled())
            {
                WNVManager.Default.projectSettingCDC.IsUseEIP = false;
            }
            // Without SNTP support, the internal clock settings are replaced with a fresh
            // InternalClockCDC.
            if (!CurrentOITypeHelper.Instance.CurrentOIType.IsSNTPSupported())
            {
                WNVManager.Default.projectSettingCDC.InternalClockData = new InternalClockCDC();
            }
            // Without SNS support, both the SNS accounts and the e-mail SNS settings are emptied.
            if (!CurrentOITypeHelper.Instance.CurrentOIType.IsSNSEnabled())
            {
                WNVManager.Default.projectCDC.SnsAccountListCDC = new SNSAccountListCDC();
                WNVManager.Default.projectCDC.EmailSettingsCDC.SNSSettingsList = new List<SNSSettingsDataRangeCDC>();
            }
        }
    }
}

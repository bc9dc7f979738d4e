/*
 * Fills newly created chart, meter, picture display and switch parts with default data, and copies
 * label settings from one part label to another. Each chart and display method edits the object it
 * is given in place. Most of them branch on whether the current operator-interface type is color
 * or mono, and several also bind a default device when the WindOINV4OptionsCDC IsSetDeviceDefault
 * option is on. The two potentiometer methods share the groupComp field: they read the
 * representation chosen by id and write volume type or image ids into its shape components.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using WindOINV3.Data;
using WindOINV3.Data.DataObjects.ShapeComponents;
using WindOINV3.Common.CDC;
using WindOINV3.Common.MultiOIType;
using WindOINV3.RepManager.RepresentationClasses;
using Data.Core;
using WindOINV3.CDC;

namespace WindOINV3
{
    public partial class WNVScreenEntityManager
    {
        /// <summary>
        /// Set Line chart default settings
        /// </summary>
        /// <param name="linechartCDC"></param>
        private void SetLineChartDefaultSettings(LineChartCDC linechartCDC)
        {
            // Local alias for the axis data; every axis edit below goes through it.
            var _AxisData = linechartCDC.AxisData;

            // The branch reads the chart type from the shared default properties container, not
            // from linechartCDC. Any type other than XYPLOT rebuilds the Y scales from scratch;
            // XYPLOT keeps the existing scale list and only recolors it.
            if (!(m_defaultPropertiesContainerCDC.LineChartCDC.LineChartType == eLineChartType.XYPLOT))
            {
                // The count of 2 matches the two scale entries Y1 and Y2 added below.
                _AxisData.YAxisData.YAxisCount = 2;
                // Replacing the list drops any scales already present, so the indexes [0] and [1]
                // used later always refer to Y1 and Y2.
                _AxisData.YAxisData.LstYScaleData = new List<Y_SCALE_DATA_STRUCT>();
                {
                    // One Y_SCALE_DATA_STRUCT variable is filled, added and then replaced by a new
                    // instance for the second scale.
                    var withBlock = new Y_SCALE_DATA_STRUCT();
                    withBlock.No = 1;
                    withBlock.Name = "Y1";
                    withBlock.YScalePageStr.Text = "Y" + withBlock.No;
                    // Both scales get one pen bound to log 1, data 1. They differ only in color
                    // or, on mono, in line style.
                    var pens = new PEN_CHANNEL_DATA_STRUCT(true);
                    pens.LogNo = 1;
                    pens.DataNo = 1;
                    // These start at 0 and are set in both branches below. _fontType is reused for
                    // the Y2 scale, so the Y1 block must run first.
                    byte _fontType = 0;
                    byte _dateFontType = 0;
                    byte _dateFontTypeCursor = 0;
                    // Color devices read their fonts from ChartFontColorDic and mono devices from
                    // ChartFontMonoDic. Each key read here must exist in the dictionary, or the
                    // indexer throws KeyNotFoundException.
                    if (CurrentOITypeHelper.Instance.CurrentOIType.IsCurrentTypeColor())
                    {
                        pens.LineColor = ColorTranslator.FromHtml("#3399FF");
                        // GetFontTypeForCharts takes both tuple items of an entry. The FontIndex
                        // assignments below use only Item2 of the LINE_LABEL_FONT entry.
                        _fontType = GetFontTypeForCharts(WindOINV4OptionsCDC.Instance.ChartFontColorDic["LINE_SCALE_FONT"].Item1, WindOINV4OptionsCDC.Instance.ChartFontColorDic["LINE_SCALE_FONT"].Item2);
                        withBlock.YScalePageStr.Tick_byFontType = _fontType;
                        withBlock.YScalePageStr.FontIndex = WindOINV4OptionsCDC.Instance.ChartFontColorDic["LINE_LABEL_FONT"].Item2;
                        _AxisData.XAxisData.XScalePageStr.FontIndex = WindOINV4OptionsCDC.Instance.ChartFontColorDic["LINE_LABEL_FONT"].Item2;
                        _dateFontType = GetFontTypeForCharts(WindOINV4OptionsCDC.Instance.ChartFontColorDic["LINE_SCALE_STAMP_FONT"].Item1, WindOINV4OptionsCDC.Instance.ChartFontColorDic["LINE_SCALE_STAMP_FONT"].Item2);
                        // The scale stamp font and the cursor font are each turned into a chart
                        // date font type by the helper and stored on separate sub-objects of the
                        // chart.
                        linechartCDC.DateAndTimeDataInfoCDC.DateFontType = Helper.SetStandartStrokeOr7SegmentFontTypeForChart(_dateFontType);
                        _dateFontTypeCursor = GetFontTypeForCharts(WindOINV4OptionsCDC.Instance.ChartFontColorDic["LINE_DATE_TIME_CURSOR_FONT"].Item1, WindOINV4OptionsCDC.Instance.ChartFontColorDic["LINE_DATE_TIME_CURSOR_FONT"].Item2);
                        linechartCDC.CursorInfoCDC.DateFontType = Helper.SetStandartStrokeOr7SegmentFontTypeForChart(_dateFontTypeCursor);
                    }
                    else
                    {
                        // On mono, Y1 gets a white solid pen; Y2 below is also white but dotted,
                        // so the line style tells the two pens apart.
                        pens.LineColor = ColorTranslator.FromHtml("#FFFFFF");
                        _fontType = GetFontTypeForCharts(WindOINV4OptionsCDC.Instance.ChartFontMonoDic["LINE_SCALE_FONT"].Item1, WindOINV4OptionsCDC.Instance.ChartFontMonoDic["LINE_SCALE_FONT"].Item2);
                        withBlock.YScalePageStr.Tick_byFontType = _fontType;
                        withBlock.YScalePageStr.FontIndex = WindOINV4OptionsCDC.Instance.ChartFontMonoDic["LINE_LABEL_FONT"].Item2;
                        _AxisData.XAxisData.XScalePageStr.FontIndex = WindOINV4OptionsCDC.Instance.ChartFontMonoDic["LINE_LABEL_FONT"].Item2;
                        _dateFontType = GetFontTypeForCharts(WindOINV4OptionsCDC.Instance.ChartFontMonoDic["LINE_SCALE_STAMP_FONT"].Item1, WindOINV4OptionsCDC.Instance.ChartFontMonoDic["LINE_SCALE_STAMP_FONT"].Item2);
                        linechartCDC.DateAndTimeDataInfoCDC.DateFontType = Helper.SetStandartStrokeOr7SegmentFontTypeForChart(_dateFontType);
                        _dateFontTypeCursor = GetFontTypeForCharts(WindOINV4OptionsCDC.Instance.ChartFontMonoDic["LINE_DATE_TIME_CURSOR_FONT"].Item1, WindOINV4OptionsCDC.Instance.ChartFontMonoDic["LINE_DATE_TIME_CURSOR_FONT"].Item2);
                        linechartCDC.CursorInfoCDC.DateFontType = Helper.SetStandartStrokeOr7SegmentFontTypeForChart(_dateFontTypeCursor);
                    }

                    // The pen goes into the scale's pen list before the scale is added to the
                    // axis, so the stored scale already holds its pen.
                    withBlock.LstPenChannelDataStruct.Add(new PEN_CHANNEL_DATA_STRUCT(pens));
                    _AxisData.YAxisData.LstYScaleData.Add(new Y_SCALE_DATA_STRUCT(withBlock));
                    // Second scale, numbered 2, so its page text becomes "Y2".
                    withBlock = new Y_SCALE_DATA_STRUCT();
                    withBlock.No = 2;
                    withBlock.Name = "Y2";
                    withBlock.YScalePageStr.Text = "Y" + withBlock.No;
                    // New pen instance with the same log and data numbers as Y1.
                    pens = new PEN_CHANNEL_DATA_STRUCT(true);
                    pens.LogNo = 1;
                    pens.DataNo = 1;
                    // The color check is made again rather than reusing the first result. Y2's
                    // tick font reuses _fontType from the Y1 block, so both scales get the same
                    // tick font.
                    if (CurrentOITypeHelper.Instance.CurrentOIType.IsCurrentTypeColor())
                    {
                        pens.LineColor = ColorTranslator.FromHtml("#FF9966");
                        withBlock.YScalePageStr.Tick_byFontType = _fontType;
                        withBlock.YScalePageStr.FontIndex = WindOINV4OptionsCDC.Instance.ChartFontColorDic["LINE_LABEL_FONT"].Item2;
                    }
                    else
                    {
                        // Dotted line style appears only in the mono branch; the color branch
                        // relies on the different line color.
                        pens.LineType = eLineStyle.E_DOTTED;
                        pens.LineColor = ColorTranslator.FromHtml("#FFFFFF");
                        withBlock.YScalePageStr.Tick_byFontType = _fontType;
                        withBlock.YScalePageStr.FontIndex = WindOINV4OptionsCDC.Instance.ChartFontMonoDic["LINE_LABEL_FONT"].Item2;
                    }

                    withBlock.LstPenChannelDataStruct.Add(new PEN_CHANNEL_DATA_STRUCT(pens));
                    _AxisData.YAxisData.LstYScaleData.Add(new Y_SCALE_DATA_STRUCT(withBlock));
                    //change to all white colors for scale and ticks for each scale of both YAxis and Xaxis
                    _AxisData.XAxisData.XScalePageStr.GridColor = Color.White;
                    // X axis grid, label, tick and tick number colors are all forced to white.
                    _AxisData.XAxisData.XScalePageStr.LabelColor = Color.White;
                    _AxisData.XAxisData.XScalePageStr.TickColor = Color.White;
                    _AxisData.XAxisData.XScalePageStr.TickNumberColor = Color.White;
                    // The white colors are applied through the list entries at indexes 0 and 1,
                    // which exist because exactly two scales were just added.
                    _AxisData.YAxisData.LstYScaleData[0].YScalePageStr.GridColor = Color.White;
                    _AxisData.YAxisData.LstYScaleData[0].YScalePageStr.LabelColor = Color.White;
                    _AxisData.YAxisData.LstYScaleData[0].YScalePageStr.TickColor = Color.White;
                    _AxisData.YAxisData.LstYScaleData[0].YScalePageStr.TickNumberColor = Color.White;
                    _AxisData.YAxisData.LstYScaleData[1].YScalePageStr.GridColor = Color.White;
                    _AxisData.YAxisData.LstYScaleData[1].YScalePageStr.LabelColor = Color.White;
                    _AxisData.YAxisData.LstYScaleData[1].YScalePageStr.TickColor = Color.White;
                    _AxisData.YAxisData.LstYScaleData[1].YScalePageStr.TickNumberColor = Color.White;
                }
                // This early return means the IsSetDeviceDefault block at the end runs only for
                // XYPLOT charts.
                return;
            }
            else
            {
                // XYPLOT path: the same white recoloring, on the X axis and only the first Y
                // scale.
                _AxisData.XAxisData.XScalePageStr.GridColor = Color.White;
                _AxisData.XAxisData.XScalePageStr.LabelColor = Color.White;
                _AxisData.XAxisData.XScalePageStr.TickColor = Color.White;
                _AxisData.XAxisData.XScalePageStr.TickNumberColor = Color.White;
                // LstYScaleData must already hold at least one entry here; an empty list throws
                // ArgumentOutOfRangeException at this index.
                _AxisData.YAxisData.LstYScaleData[0].YScalePageStr.GridColor = Color.White;
                _AxisData.YAxisData.LstYScaleData[0].YScalePageStr.LabelColor = Color.White;
                _AxisData.YAxisData.LstYScaleData[0].YScalePageStr.TickColor = Color.White;
                _AxisData.YAxisData.LstYScaleData[0].YScalePageStr.TickNumberColor = Color.White;
            }

            // Only when the default-device option is set does the chart get a pen device
            // reference.
            if (WindOINV4OptionsCDC.Instance.IsSetDeviceDefault)
            {
                // The symbol for "LDR 0000" is checked or added before its address is resolved,
                // the same order used in the meter and picture display methods.
                WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice("LDR 0000");
                PEN_CHANNEL_DATA_STRUCT pens = new PEN_CHANNEL_DATA_STRUCT(true);
                // The address is resolved with a null second argument and stored on a new pen,
                // which replaces the axis's PenDeviceDataStruct.
                pens.ReferenceDevice = WindOINV4.TagManager.NV3HelperFunctions.GetDeviceAddressForCDCValues("LDR 0000", null);
                _AxisData.YAxisData.PenDeviceDataStruct = pens;
            }
        }

        /// <summary>
        /// Set Meter chart default settings
        /// </summary>
        /// <param name="meterCDC"></param>
        private void SetMeterDefaultSettings(MeterCDC meterCDC)
        {
            // The reference or trigger device is bound only when the default-device option is on.
            // The range and scale settings below apply in every case.
            if (WindOINV4OptionsCDC.Instance.IsSetDeviceDefault)
            {
                WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice("LDR 0000");
                meterCDC.SReferenceOrTriggerDevice = WindOINV4.TagManager.NV3HelperFunctions.GetDeviceAddressForCDCValues("LDR 0000", null);
            }
            // Range display is switched on with two ranges. RangeColors must already have at least
            // two slots, because indexes 0 and 1 are written without resizing.
            meterCDC.ShowRange = eCheckState.E_CHECKED;
            meterCDC.NoOfRanges = 2;
            // Range 0 is always light gray; range 1 is red on color devices and white on mono.
            meterCDC.RangeColors[0] = ColorTranslator.FromHtml("#CCCCCC");
            // Limit1 is stored as the string "120", not as a number.
            meterCDC.Limit1 = "120";
            if (CurrentOITypeHelper.Instance.CurrentOIType.IsCurrentTypeColor())
            {
                //Colors for Color Device - actual and higher range
                meterCDC.RangeColors[1] = ColorTranslator.FromHtml("#FF0000");
            }
            else
            {
                //Colord for Mono Device - actual and higher range
                meterCDC.RangeColors[1] = ColorTranslator.FromHtml("#FFFFFF");
            }
            meterCDC.XScalePageStr.ShowTicksCheck = eCheckState.E_CHECKED;
            // 18 major divisions, each split into 5 minor divisions, give 90 minor steps across
            // the scale.
            meterCDC.XScalePageStr.MajorDivisions = 18;
            meterCDC.XScalePageStr.MinorDivisions = 5;
            meterCDC.XScalePageStr.ShowTickNumberCheck = eCheckState.E_CHECKED;
            // Tick marks and tick numbers are white on both device types.
            meterCDC.XScalePageStr.TickColor = Color.White;
            meterCDC.XScalePageStr.TickNumberColor = Color.White;
        }

        /// <summary>
        /// Set Piechart default settings for default values
        /// </summary>
        /// <param name="piechartCDC"></param>
        private void SetPieChartDefaultSettings(PieChartCDC piechartCDC)
        {
            // One struct is reused for all four slices. Its device and color are overwritten
            // before each Add, so each list entry gets its own pair.
            PIECHARTDATA_STRUCT pieChartDataStruct = new PIECHARTDATA_STRUCT();
            // Without the default-device option no slices are added and PieChartDataList is left
            // unchanged.
            if (WindOINV4OptionsCDC.Instance.IsSetDeviceDefault)
            {
                if (CurrentOITypeHelper.Instance.CurrentOIType.IsCurrentTypeColor())
                {
                    pieChartDataStruct.ReferenceDevice = WindOINV4.TagManager.NV3HelperFunctions.GetDeviceAddressForCDCValues("LDR 0000", null);
                    pieChartDataStruct.ClrFgColor = ColorTranslator.FromHtml("#3399FF");
                    // Slices are appended, not set by index, so entries already in
                    // PieChartDataList stay ahead of these four.
                    piechartCDC.PieChartDataList.Add(new PIECHARTDATA_STRUCT(pieChartDataStruct));
                    // The four slices bind the consecutive addresses "LDR 0000" to "LDR 0003" in
                    // order.
                    pieChartDataStruct.ReferenceDevice = WindOINV4.TagManager.NV3HelperFunctions.GetDeviceAddressForCDCValues("LDR 0001", null);
                    pieChartDataStruct.ClrFgColor = ColorTranslator.FromHtml("#FF9966");
                    piechartCDC.PieChartDataList.Add(new PIECHARTDATA_STRUCT(pieChartDataStruct));
                    pieChartDataStruct.ReferenceDevice = WindOINV4.TagManager.NV3HelperFunctions.GetDeviceAddressForCDCValues("LDR 0002", null);
                    pieChartDataStruct.ClrFgColor = ColorTranslator.FromHtml("#99FF33");
                    piechartCDC.PieChartDataList.Add(new PIECHARTDATA_STRUCT(pieChartDataStruct));
                    pieChartDataStruct.ReferenceDevice = WindOINV4.TagManager.NV3HelperFunctions.GetDeviceAddressForCDCValues("LDR 0003", null);
                    pieChartDataStruct.ClrFgColor = ColorTranslator.FromHtml("#FFFF66");
                    piechartCDC.PieChartDataList.Add(new PIECHARTDATA_STRUCT(pieChartDataStruct));
                }
                else
                {
                    // Mono uses four gray shades running from light to dark in the same slice
                    // order as the color palette.
                    pieChartDataStruct.ReferenceDevice = WindOINV4.TagManager.NV3HelperFunctions.GetDeviceAddressForCDCValues("LDR 0000", null);
                    pieChartDataStruct.ClrFgColor = ColorTranslator.FromHtml("#EEEEEE");
                    piechartCDC.PieChartDataList.Add(new PIECHARTDATA_STRUCT(pieChartDataStruct));
                    pieChartDataStruct.ReferenceDevice = WindOINV4.TagManager.NV3HelperFunctions.GetDeviceAddressForCDCValues("LDR 0001", null);
                    pieChartDataStruct.ClrFgColor = ColorTranslator.FromHtml("#BBBBBB");
                    piechartCDC.PieChartDataList.Add(new PIECHARTDATA_STRUCT(pieChartDataStruct));
                    pieChartDataStruct.ReferenceDevice = WindOINV4.TagManager.NV3HelperFunctions.GetDeviceAddressForCDCValues("LDR 0002", null);
                    pieChartDataStruct.ClrFgColor = ColorTranslator.FromHtml("#888888");
                    piechartCDC.PieChartDataList.Add(new PIECHARTDATA_STRUCT(pieChartDataStruct));
                    pieChartDataStruct.ReferenceDevice = WindOINV4.TagManager.NV3HelperFunctions.GetDeviceAddressForCDCValues("LDR 0003", null);
                    pieChartDataStruct.ClrFgColor = ColorTranslator.FromHtml("#555555");
                    piechartCDC.PieChartDataList.Add(new PIECHARTDATA_STRUCT(pieChartDataStruct));
                }
            }
        }

        /// <summary>
        /// Set Pictures default settings
        /// </summary>
        /// <param name="picturedisplayCDC"></param>
        private void SetPictureDisplayDefaultSettings(WindOINV3.Common.CDC.DataDisplayCDC.PictureDisplayCDC picturedisplayCDC)
        {
            // A trigger device is bound only when the default-device option is on; the picture
            // list is filled in every case.
            if (WindOINV4OptionsCDC.Instance.IsSetDeviceDefault)
            {
                WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice("LDR 0000");
                picturedisplayCDC.TriggerDevice = WindOINV4.TagManager.NV3HelperFunctions.GetDeviceAddressForCDCValues("LDR 0000", null);
            }
            // Every default picture is imported at 144 by 61.
            System.Drawing.Size sz = new System.Drawing.Size(144, 61);
            UInt16 pictureModelId;
            string picturePath;
            // The color or mono variant of the same image is chosen by the current
            // operator-interface type; both branches call the same import method.
            if (CurrentOITypeHelper.Instance.CurrentOIType.IsCurrentTypeColor())
            {
                picturePath = @"Common\Picture Ini\Color\Data\PictureDisplay\TALVINIALogo\TALVINIA_COLOR.jpg";
                pictureModelId = WindOINV3.PictureManager.PictureManager.Default.ImportPictureRepresentationImages(picturePath, sz);
            }
            else
            {
                picturePath = @"Common\Picture Ini\Mono\Data\PictureDisplay\TALVINIALogo\TALVINIA_MONO.jpg";
                pictureModelId = WindOINV3.PictureManager.PictureManager.Default.ImportPictureRepresentationImages(picturePath, sz);
            }
            // The ID, name and library path lists are kept parallel: index 0 holds the imported
            // picture, and the name and path are looked up from its returned ID.
            picturedisplayCDC.SettingsPictureIDList.Add(pictureModelId);
            picturedisplayCDC.SettingsPictureNameList.Add(WindOINV3.PictureManager.PictureManager.Default.GetPictureNameFromPictureID(pictureModelId));
            picturedisplayCDC.SettingsPictureLibList.Add(WindOINV3.PictureManager.PictureManager.Default.GetPictureLibPathFromPictureId(pictureModelId));
            //filling the remaining entries up to 200 with picture id 0 and empty name
            for (int i = 1; i < 200; i++)
            {
                // The loop runs for i = 1 to 199, adding 199 placeholder entries, so lists that
                // started empty end with 200 entries each, all three at the same length.
                picturedisplayCDC.SettingsPictureIDList.Add(0);
                picturedisplayCDC.SettingsPictureNameList.Add(string.Empty);
                picturedisplayCDC.SettingsPictureLibList.Add(string.Empty);
            }
        }

        /// <summary>
        /// Set volume type for the selected potentiometer
        /// </summary>
        /// <param name="id"></param>
        private void SetVolumeTypeForSelectedPotentiometer(int id)
        {
            // The volume type comes from the representation chosen by id under the current part
            // name, so the part name must be set before this is called.
            int volumeType = WindOINV3.RepManager.RepresentationManager.Default.GetVolumeTypeForPotentiometerUsingRepID(WindOINV3.RepManager.RepresentationManager.Default.GetPartCurrentName(), id);
            // Only the values 6 and 7 are mapped, to CW and CCW. The result is written to the
            // first component of groupComp, which must be a ShapeComponent.
            if (volumeType == 6)
            {
                ((ShapeComponent)(groupComp.ComponentList[0])).partDataCDC.VolumeType = eVolumeType.CW;
            }
            else if (volumeType == 7)
            {
                ((ShapeComponent)(groupComp.ComponentList[0])).partDataCDC.VolumeType = eVolumeType.CCW;
            }
            else
            {
                // For any other value the volume type is left unchanged and an Info entry is
                // written to the error log instead.
                TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLog("Wrong Representati//Set default StateDataArray for MultiStateLamponManagerConstants is set to Potentiometer", "Info", default(WindLDR.Globals.Enums.ErrorType)), null);
            }

        }

        private void SetOffImageIdForSwitchesForPotentiometer(PartLabelCDC a_PartLabelCDC, int id)
        {
            // The current part name is set from the label's entity type first, because the
            // representation lookup reads it back through GetPartCurrentName.
            ComplexRepresentation ComplexRepresent;
            WindOINV3.RepManager.RepresentationManager.Default.SetPartCurrentName(a_PartLabelCDC.EntityType);
            WindOINV3.RepManager.RepresentationClasses.Representation representation = WindOINV3.RepManager.RepresentationManager.Default.RepPartsMap.GetParticularRepresentation(WindOINV3.RepManager.RepresentationManager.Default.GetPartCurrentName(), id);
            // The cast throws InvalidCastException if the representation for this id is not a
            // ComplexRepresentation.
            ComplexRepresent = (WindOINV3.RepManager.RepresentationClasses.ComplexRepresentation)representation;
            // Switch representations used for every component after the first.
            var _SwitchArray = ((ComplexRepresentation)representation).SwitchArray;
            // Component 0 takes its composite images from id and its ON and OFF images from the
            // flange representation. Component ctr takes all four from SwitchArray[ctr - 1]; with
            // three components, components 1 and 2 use SwitchArray[0] and SwitchArray[1].
            // SwitchArray therefore needs at least Count - 1 entries, and each component's
            // partDataCDC must be a PartImageCDC.
            for (int ctr = 0; ctr < groupComp.ComponentList.Count; ctr++)
            {
                if (ctr == 0)
                {
                    ((PartImageCDC)((ShapeComponent)(groupComp.ComponentList[ctr])).partDataCDC).CompositeOFFImageID = (ushort)id;
                    ((PartImageCDC)((ShapeComponent)(groupComp.ComponentList[ctr])).partDataCDC).CompositeONImageID = (ushort)id;
                    ((PartImageCDC)((ShapeComponent)(groupComp.ComponentList[ctr])).partDataCDC).ONImageID = (ushort)(ComplexRepresent.FlangeRepresentation.Id);
                    ((PartImageCDC)((ShapeComponent)(groupComp.ComponentList[ctr])).partDataCDC).OFFImageID = (ushort)(ComplexRepresent.FlangeRepresentation.Id);
                }
                else
                {
                    ((PartImageCDC)((ShapeComponent)(groupComp.ComponentList[ctr])).partDataCDC).CompositeOFFImageID = (ushort)(_SwitchArray[ctr - 1].SwitchRepresentation.Id);
                    ((PartImageCDC)((ShapeComponent)(groupComp.ComponentList[ctr])).partDataCDC).CompositeONImageID = (ushort)(_SwitchArray[ctr - 1].SwitchRepresentation.Id);
                    ((PartImageCDC)((ShapeComponent)(groupComp.ComponentList[ctr])).partDataCDC).ONImageID = (ushort)(_SwitchArray[ctr - 1].SwitchRepresentation.Id);
                    ((PartImageCDC)((ShapeComponent)(groupComp.ComponentList[ctr])).partDataCDC).OFFImageID = (ushort)(_SwitchArray[ctr - 1].SwitchRepresentation.Id);
                }
            }
        }

        private void SetProperityForParLabelCDC(ref PartLabelCDC decCDC, ref PartLabelCDC srcCDC)
        {
            // Magnification and colors are copied from srcCDC to decCDC. The destination's image
            // type, entity type and any members not listed here are kept.
            decCDC.HeightMagnification = srcCDC.HeightMagnification;
            decCDC.WidthMagnification = srcCDC.WidthMagnification;
            // Text alignment is copied only when the destination does not use the standard image
            // type; for standard images the destination keeps its own alignment.
            if (decCDC.ImageType != eImageType.E_STANDARD_IMAGE)
            {
                decCDC.TextAlignHorizontal = srcCDC.TextAlignHorizontal;
                decCDC.TextAlignVertical = srcCDC.TextAlignVertical;
            }
            decCDC.OFFLabelColor = srcCDC.OFFLabelColor;
            decCDC.ONLabelColor = srcCDC.ONLabelColor;
            decCDC.TextStyle = srcCDC.TextStyle;
            decCDC.OffOrFlangeBackColor = srcCDC.OffOrFlangeBackColor;
            decCDC.OffOrFlangeForeColor = srcCDC.OffOrFlangeForeColor;
            decCDC.OffOrFlangePattern = srcCDC.OffOrFlangePattern;
            decCDC.KnobColor = srcCDC.KnobColor;
            decCDC.OnOrSwitchBackColor = srcCDC.OnOrSwitchBackColor;
            decCDC.OnOrSwitchForeColor = srcCDC.OnOrSwitchForeColor;
            decCDC.OnOrSwitchPattern = srcCDC.OnOrSwitchPattern;
            decCDC.PlateColor = srcCDC.PlateColor;
            decCDC.FontWidth = srcCDC.FontWidth;
            decCDC.FontIndex = srcCDC.FontIndex;
            decCDC.FontName = srcCDC.FontName;
            decCDC.FontType = srcCDC.FontType;
            // For numerical data displays, FontType is then recomputed from the FontIndex just
            // copied, replacing the copied FontType. This step must stay after the FontIndex copy.
            if (decCDC.EntityType == eEntityType.PART_NUM_DATA_DISPLAY)
            {
                decCDC.FontType = Helper.GetNumericalFontTypeByFontIndex(decCDC.FontIndex);
            }
            // IsWindowsFont is derived rather than copied: it is true only when the copied
            // FontName equals "Windows".
            decCDC.IsWindowsFont = decCDC.FontName == "Windows";
            decCDC.IsSelected = srcCDC.IsSelected;
            decCDC.FontSizeIndex = srcCDC.FontSizeIndex;
            decCDC.OutlineFontSize = srcCDC.OutlineFontSize;
            decCDC.LineSpacing = srcCDC.LineSpacing;
        }

    }
}

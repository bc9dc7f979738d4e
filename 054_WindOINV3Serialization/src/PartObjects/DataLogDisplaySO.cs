/*
 * Converts a data log display part between its editor component and a fixed binary layout, in both
 * directions. The component constructor runs SetData, which fills a header, an action range of two
 * offsets, three primary ranges, per-column settings and a display range with flange layer colors,
 * then computes the offsets from the byte sizes of those ranges. Write emits the base part data
 * and then each range in a fixed order, and Read consumes the same order back into the structures.
 * GetData(ScreenCountManager) rebuilds a new component from the read structures, while GetSize and
 * SetPartsLinkData count the same ranges that Write emits.
 */
namespace WindOINV3.Serialization.PartObjects
{
    #region USING_DIRECTIVES

    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Runtime.InteropServices;
    using System.Text;
    using WindLDR.Globals;
    using WindLDR.Globals.Functions;
    using WindOINV3.Common;
    using WindOINV3.Common.HelperClasses;
    using WindOINV3.CDC;
    using WindOINV3.Data.DataObjects;
    using WindOINV3.Data.DataObjects.ShapeComponents;
    using WindOINV3.FontManager.Fonts;
    using WindOINV3.ProjectDB;
    using WindOINV3.RepManager;
    using WindOINV3.RepManager.RepresentationClasses;

    #endregion

    public class DataLogDisplaySO : PDContact1SO
    {
        #region PRIVATE_DATA_MEMBER

        /// <summary>
        /// Header range; headerSize counts this structure plus the Get4nAlignedTextLength lengths
        /// of the part name and comment, and SetActionDataRange starts both of its offsets from
        /// that value.
        /// </summary>
        private HEADER_RANGE_STRUCT headerRangeStructure;
        /// <summary>
        /// Holds advancedDataPtr and displayDataPtr, which locate the advanced and display ranges;
        /// they are computed last in SetData because they depend on the sizes of every range before
        /// them.
        /// </summary>
        private ACTION_DATA_RANGE_STRUCT actionDataRangeStructure;
        /// <summary>
        /// Layer flag, colors, alignment, row heights and the two corner points of the data area;
        /// GetPrimaryDataRange1StructSize sums its written size field by field to 28 bytes.
        /// </summary>
        private PRIMARY_DATA_RANGE1_STRUCT primaryDataRange1Struct;
        /// <summary>
        /// Font, magnification, plate color and line spacing; its written size is 16 bytes whether
        /// or not the font is an outline font, because the outline size short takes the place of
        /// the two magnification bytes.
        /// </summary>
        private PRIMARY_DATA_RANGE2_STRUCT primaryDataRange2Struct;
        /// <summary>
        /// Channel, sort order, the two date devices, visibility bits, the packed date and time
        /// byte and the two security values.
        /// </summary>
        private PRIMARY_DATA_RANGE3_STRUCT primaryDataRange3Struct;
        /// <summary>
        /// Column count and sampling width; only these two shorts belong to the struct, and the
        /// column entries are written from dataStructList after them.
        /// </summary>
        private ADAVANCED_DATA_STRUCT advancedDataStruct;
        /// <summary>
        /// One entry per data column in DataSettings order; its length must match
        /// advancedDataStruct.dataCount, because Write emits dataCount from the struct but one
        /// entry per list element, and Read reads dataCount entries.
        /// </summary>
        private List<SETTING_ITEM_DATA_STRUCT> dataStructList;
        /// <summary>
        /// Part size, flange library id and the counts of off and on layer entries that follow this
        /// range in the stream.
        /// </summary>
        private DISPLAY_DATA_RANGE_STRUCT displayDataRangeStruct;

        /// <summary>
        /// Replaced in SetData by the encoding named for the font's language index.
        /// </summary>
        private Encoding encoding = Encoding.Default;

        private LIBSCREENGROUPDATA_STRUCT libScreenGroupDataStruct;
        #endregion

        #region CONSTRUCTORS

        /// <summary>
        /// Initializes a new instance of the DataLogDisplaySO class.
        /// </summary>
        /// <param name="screenCountManager">The ScreenCountManger data.</param>
        public DataLogDisplaySO(ScreenCountManager screenCountManager)
        {
            // Builds an object from no component, so every structure keeps its defaults until Read
            // or another caller fills it.
            this.m_sComment = string.Empty;
            this.headerRangeStructure = new HEADER_RANGE_STRUCT(true);
            this.actionDataRangeStructure = new ACTION_DATA_RANGE_STRUCT(true);
            this.primaryDataRange1Struct = new PRIMARY_DATA_RANGE1_STRUCT(true);
            this.primaryDataRange2Struct = new PRIMARY_DATA_RANGE2_STRUCT(true);
            this.primaryDataRange3Struct = new PRIMARY_DATA_RANGE3_STRUCT(true);
            this.advancedDataStruct = new ADAVANCED_DATA_STRUCT(true);
            this.dataStructList = new List<SETTING_ITEM_DATA_STRUCT>();
            this.displayDataRangeStruct = new DISPLAY_DATA_RANGE_STRUCT(true);
            this.libScreenGroupDataStruct = new LIBSCREENGROUPDATA_STRUCT(true);
            // The manager supplies the counters that SetHeaderRangeStruct and
            // GetData(ScreenCountManager) pre-increment.
            this.ScreenCountManager = screenCountManager;
        }

        /// <summary>
        /// Initializes a new instance of the DataLogDisplaySO class.
        /// </summary>
        /// <param name="component">The DataLogDisplayComponent component.</param>
        /// <param name="screenCountManager">The ScreenCountManager data.</param>
        public DataLogDisplaySO(IComponent component, ScreenCountManager screenCountManager, bool isPartLib = false)
            : base(component)
        {
            // Set before SetData, because SetBackupDeviceDataForPartLibrary at the end of SetData
            // checks IsPartLibrary.
            this.IsPartLibrary = isPartLib;
            // m_sPartsName must hold a value before SetData, since SetHeaderRangeStruct adds its
            // aligned length into headerSize.
            this.m_sPartsName = string.Empty;
            this.m_sComment = string.Empty;
            this.headerRangeStructure = new HEADER_RANGE_STRUCT(true);
            this.actionDataRangeStructure = new ACTION_DATA_RANGE_STRUCT(true);
            this.primaryDataRange1Struct = new PRIMARY_DATA_RANGE1_STRUCT(true);
            this.primaryDataRange2Struct = new PRIMARY_DATA_RANGE2_STRUCT(true);
            this.primaryDataRange3Struct = new PRIMARY_DATA_RANGE3_STRUCT(true);
            this.advancedDataStruct = new ADAVANCED_DATA_STRUCT(true);
            this.dataStructList = new List<SETTING_ITEM_DATA_STRUCT>();
            this.displayDataRangeStruct = new DISPLAY_DATA_RANGE_STRUCT(true);
            this.libScreenGroupDataStruct = new LIBSCREENGROUPDATA_STRUCT(true);
            // Assigned before SetData because SetHeaderRangeStruct takes the part number from this
            // manager's serial counter.
            this.ScreenCountManager = screenCountManager;
            // Fills every structure from the component and computes the range offsets, in the
            // order described at the end of SetData.
            this.SetData(component);
        }

        /// <summary>
        /// Initializes a new instance of the DataLogDisplaySO class.
        /// </summary>
        /// <param name="objDataLogDisplaySO">The DataLogDisplaySO data.</param>
        public DataLogDisplaySO(DataLogDisplaySO objDataLogDisplaySO)
            : base(objDataLogDisplaySO)
        {
            // Each range is copied through its own copy constructor, so later writes to the copy's
            // struct fields do not reach the source; the array fields of the primary ranges are
            // the exception noted on those structs.
            this.m_sPartsName = objDataLogDisplaySO.m_sPartsName;
            this.m_sComment = objDataLogDisplaySO.m_sComment;
            this.headerRangeStructure = new HEADER_RANGE_STRUCT(objDataLogDisplaySO.headerRangeStructure);
            this.actionDataRangeStructure = new ACTION_DATA_RANGE_STRUCT(objDataLogDisplaySO.actionDataRangeStructure);
            this.primaryDataRange1Struct = new PRIMARY_DATA_RANGE1_STRUCT(objDataLogDisplaySO.primaryDataRange1Struct);
            this.primaryDataRange2Struct = new PRIMARY_DATA_RANGE2_STRUCT(objDataLogDisplaySO.primaryDataRange2Struct);
            this.primaryDataRange3Struct = new PRIMARY_DATA_RANGE3_STRUCT(objDataLogDisplaySO.primaryDataRange3Struct);
            // This copy constructor allocates a fresh dummy1Array, so the copy's display range
            // does not share its array with the source.
            this.displayDataRangeStruct = new DISPLAY_DATA_RANGE_STRUCT(objDataLogDisplaySO.displayDataRangeStruct);
            this.libScreenGroupDataStruct = new LIBSCREENGROUPDATA_STRUCT(objDataLogDisplaySO.libScreenGroupDataStruct);
            // A copy takes the source's column entries and its advancedDataStruct.
            this.advancedDataStruct = new ADAVANCED_DATA_STRUCT(objDataLogDisplaySO.advancedDataStruct);
            // The new list holds copies of the struct entries but is a separate list, so adding
            // columns to one object leaves the other unchanged.
            this.dataStructList = new List<SETTING_ITEM_DATA_STRUCT>(objDataLogDisplaySO.dataStructList);
            // Both objects share one manager, so counters advanced through either are seen by
            // both.
            this.ScreenCountManager = objDataLogDisplaySO.ScreenCountManager;
            // The top-left position is what SetPartsLinkData and GetDisplayDataRange read for this
            // part.
            this.m_ptLeftTop = objDataLogDisplaySO.m_ptLeftTop;
        }

        #endregion

        #region PUBLIC_METHODS

        /// <summary>
        /// Sets the data.
        /// </summary>
        /// <param name="component">The DataLogDisplay compnonet.</param>
        private void SetData(IComponent component)
        {
            // part data
            DataLogDisplayCDC dataLogDisplayCDC = ((ShapeComponent)component as PartObjectComponent).partDataCDC as DataLogDisplayCDC;

            // Display 
            PartDataCDC partLabelCDC = ((ShapeComponent)component as PartObjectComponent).partDataCDC as PartLabelCDC;

            // Assigning the part label data
            this.SetData(ref partLabelCDC);

            //  Assigning the header range struct data
            this.SetHeaderRangeStruct(dataLogDisplayCDC);

            // Assigning the primary range1 struct data
            this.primaryDataRange1Struct.complexID = (short)dataLogDisplayCDC.OFFImageID;
            // The label row height is the dot count as set; GetData restores DotsNumber from this
            // field.
            this.primaryDataRange1Struct.lineHeightOfLabel = dataLogDisplayCDC.DotsNumber;
            // The data row height is written as 16 here regardless of font or magnification, and
            // GetData does not read it back.
            this.primaryDataRange1Struct.lineHeightOfData = 16;
            // Only the front layer maps to 1; any other layer order is stored as 0 and read back
            // as the back layer.
            this.primaryDataRange1Struct.layerFlg = (byte)(component.LayerOrder == LayerOrderFrontBack.FRONT_LAYER ? 1 : 0);
            // Cleared before bits 0 and 1 are set below, so no earlier value survives in option.
            this.primaryDataRange1Struct.option = 0;

            // Bit 0 is set only when a line color is used; otherwise it stays 0 from the reset
            // above.
            if (dataLogDisplayCDC.UseLineColor == eCheckState.E_CHECKED)
            {
                BitOperations.SetBitAtPosition(ref this.primaryDataRange1Struct.option, 0, dataLogDisplayCDC.UseLineColor == eCheckState.E_CHECKED);
            }

            // Bit 1 records whether the row height is adjusted manually; GetData reads bits 0 and
            // 1 back from option.
            BitOperations.SetBitAtPosition(ref this.primaryDataRange1Struct.option, 1, dataLogDisplayCDC.AdjustHeightManually == eLineHeight.On);
            byte colorInBytes = 0;
            // The line color is converted to its byte value only when used; an unused line color
            // is stored as 0, and GetData turns that 0 back into an RGB value through
            // QueryRGBFromByteColorVal.
            if (dataLogDisplayCDC.UseLineColor == eCheckState.E_CHECKED)
            {
                colorInBytes = ConfigurationDataBase.Default.OItypeData.QueryOIDataFromRGB(dataLogDisplayCDC.LineColor);
                this.primaryDataRange1Struct.lineColor = colorInBytes;
            }
            else
            {
                this.primaryDataRange1Struct.lineColor = 0;
            }

            // Label and data text colors go through the same RGB-to-byte conversion, reversed by
            // QueryRGBFromByteColorVal in GetData.
            colorInBytes = ConfigurationDataBase.Default.OItypeData.QueryOIDataFromRGB(dataLogDisplayCDC.LabelColor);
            this.primaryDataRange1Struct.titleTextColor1 = colorInBytes;

            colorInBytes = ConfigurationDataBase.Default.OItypeData.QueryOIDataFromRGB(dataLogDisplayCDC.DataColor);
            this.primaryDataRange1Struct.dataTextColor = colorInBytes;

            // SetAlign maps left, center and right to 1, 2 and 3, and GetAlignData reverses the
            // mapping.
            this.primaryDataRange1Struct.labelAlign = this.SetAlign(dataLogDisplayCDC.LabelAlignCombobox);
            this.primaryDataRange1Struct.dataAlign = this.SetAlign(dataLogDisplayCDC.DataAlignComboox);

            // partLabelCDC and dataLogDisplayCDC are casts of the same partDataCDC reference, so
            // they name one object; the corners converted here are stored back on the component's
            // own data, one at a time through a local Point passed by ref.
            Point tmpPoint = new Point();
            tmpPoint.X = partLabelCDC.ptStart.X;
            tmpPoint.Y = partLabelCDC.ptStart.Y;

            SerializationManager.Default.GetConvertedCoordinates(ref tmpPoint);
            partLabelCDC.ptStart = tmpPoint;

            tmpPoint.X = partLabelCDC.ptEnd.X;
            tmpPoint.Y = partLabelCDC.ptEnd.Y;

            SerializationManager.Default.GetConvertedCoordinates(ref tmpPoint);
            partLabelCDC.ptEnd = tmpPoint;

            Rectangle rect = new Rectangle();
            // rect is filled from dataLogDisplayCDC by the representation manager; its corners
            // become point1 and point2, and its height drives the row calculation below.
            RepresentationManager.Default.OnGetFlangeActBoxRectForComposite(dataLogDisplayCDC, ref rect);

            this.primaryDataRange1Struct.point1X = (short)rect.X;
            this.primaryDataRange1Struct.point1Y = (short)rect.Y;
            this.primaryDataRange1Struct.point2X = (short)rect.Right;
            this.primaryDataRange1Struct.point2Y = (short)rect.Bottom;

            // Assigning the primary range2 struct data
            if (Helper.IsOutLineFont(dataLogDisplayCDC.FontType))
            {
                // With an outline font only the outline font size is kept; the magnification
                // fields keep their earlier values (1 by default) and are not written, because
                // Write emits this short in their place.
                this.m_byOTFontSize = (short)dataLogDisplayCDC.OutlineFontSize;
            }
            else
            {
                // GetMagnification turns each magnification setting into a byte, and both results
                // are then capped at 8.
                this.primaryDataRange2Struct.widthMagnify = this.GetMagnification(dataLogDisplayCDC.WidthMagnification);
                this.primaryDataRange2Struct.heightMagnify = this.GetMagnification(dataLogDisplayCDC.HeightMagnification);
                if (this.primaryDataRange2Struct.heightMagnify > 8)
                {
                    this.primaryDataRange2Struct.heightMagnify = 8;
                }

                if (this.primaryDataRange2Struct.widthMagnify > 8)
                {
                    this.primaryDataRange2Struct.widthMagnify = 8;
                }
            }

            // predictHeightNew is the label row height, the dot count plus 2; predictHeightOld,
            // set below, is the height of one data row.
            float predictHeightNew = dataLogDisplayCDC.DotsNumber + 2, predictHeightOld;
            if (Helper.IsOutLineFont(dataLogDisplayCDC.FontType))
            {
                // For an outline font the data row height is the measured height of the letter A
                // at the chosen size and font index, plus 2.
                predictHeightOld = WNV4OutlineFont.GetOutlineTextSize('A'.ToString(), dataLogDisplayCDC.OutlineFontSize, dataLogDisplayCDC.FontIndex, false, false, 0).Height + 2;
            }
            else
            {
                // For a bitmap font the row height is 16 times the magnification plus 2, where the
                // half-size setting counts as 0.5 and any other setting uses its enum's integer
                // value; an integer value of 2 gives 2 * 16 + 2 = 34 and half size gives 10.
                predictHeightOld = ((dataLogDisplayCDC.HeightMagnification == eMagnification.E_MAGNIFICATION_0_5) ? 0.5F : (int)dataLogDisplayCDC.HeightMagnification) * 16 + 2;
            }

            // Counts the whole data rows that fit in rect, each taking its height plus one line,
            // after subtracting the label row when a label is shown. Example with rect.Height 200,
            // DotsNumber 16 and a row height of 18: label row 18, (200 - 18) / 19 = 9.57, so 9
            // rows; without a label 200 / 19 = 10.5 gives 10 rows.
            int NumberOfLines = dataLogDisplayCDC.UseLabel == eCheckState.E_CHECKED ? (int)(Math.Abs(rect.Height - predictHeightNew) / (predictHeightOld + 1)) : (int)(rect.Height / (predictHeightOld + 1));
            // Height actually used: rows times row height, plus one per row, plus the label row
            // when shown. Continuing the example, 9 * 18 + 18 + 9 = 189 with a label and 10 * 18 +
            // 10 = 190 without.
            int actHeight = dataLogDisplayCDC.UseLabel == eCheckState.E_CHECKED ? (int)(NumberOfLines * predictHeightOld + (predictHeightNew) + NumberOfLines) : (int)(NumberOfLines * predictHeightOld + NumberOfLines);

            // The bottom corner set above is replaced so the stored box ends at the last whole
            // row, point1Y plus actHeight; the right edge stays rect.Right.
            this.primaryDataRange1Struct.point2X = (short)rect.Right;
            this.primaryDataRange1Struct.point2Y = (short)(this.primaryDataRange1Struct.point1Y + actHeight);

            // The display point sits one pixel right of and below the top-left corner of rect.
            this.primaryDataRange2Struct.displayPointX = (short)(rect.X + 1);
            this.primaryDataRange2Struct.displayPointY = (short)(rect.Y + 1);

            // One plate color byte is stored in both primary ranges.
            colorInBytes = ConfigurationDataBase.Default.OItypeData.QueryOIDataFromRGB(dataLogDisplayCDC.PlateColor);
            this.primaryDataRange2Struct.plateColor2 = colorInBytes;
            this.primaryDataRange1Struct.plateColor = colorInBytes;

            // titleFont later decides, in Write and Read, whether the outline size or the two
            // magnification bytes are in the stream.
            this.primaryDataRange2Struct.titleFont = dataLogDisplayCDC.FontType;

            this.encoding = Encoding.GetEncoding(Helper.GetEncodingNameByLanguage(dataLogDisplayCDC.FontIndex));

            this.primaryDataRange2Struct.fontStyle = this.GetFontStyle(dataLogDisplayCDC.TextStyle);
            // Line spacing is narrowed to a signed byte, which holds -128 to 127.
            this.primaryDataRange2Struct.lineSpace = (sbyte)dataLogDisplayCDC.LineSpacing;

            // Assigning the primary range 3 data
            this.SetPrimaryRange3StructData(dataLogDisplayCDC, partLabelCDC);

            // Assigning the advanced data
            this.SetAdvancedDataRagne(dataLogDisplayCDC);

            // Assigning the Display data
            this.SetDisplayDataRange(dataLogDisplayCDC);

            // Assigning the action range struct
            this.SetActionDataRange();
            // Runs last, after every range is filled. The order above matters: SetActionDataRange
            // reads the headerSize stored by SetHeaderRangeStruct and the column list built by
            // SetAdvancedDataRagne.
            this.SetBackupDeviceDataForPartLibrary(partLabelCDC);
        }

        /// <summary>
        /// Sets the PrimaryRange3Struct data.
        /// </summary>
        /// <param name="dataLogDisplayCDC">The DataLogDisplayCDC class object.</param>
        /// <param name="partDataCDC">The PartDataCDC class object.</param>
        private void SetPrimaryRange3StructData(DataLogDisplayCDC dataLogDisplayCDC, PartDataCDC partDataCDC)
        {
            // The channel number is copied as is; GetAdvancedData later indexes channel settings
            // with it minus one.
            this.primaryDataRange3Struct.channelNo = dataLogDisplayCDC.ChannelNo;

            // checkCondition becomes 1 and both device addresses are converted only when a special
            // date is used; otherwise checkCondition stays 0 and both devices keep the values they
            // already hold, the constructor defaults for a new object.
            if (dataLogDisplayCDC.UseSpecialDate == eCheckState.E_CHECKED)
            {
                this.primaryDataRange3Struct.checkCondition = 1;
                SerializationManager.Default.GetDeviceInfo(dataLogDisplayCDC.SpecialDateDevice, ref this.primaryDataRange3Struct.speciDateDevice);
                SerializationManager.Default.GetDeviceInfo(dataLogDisplayCDC.StartDateDevice, ref this.primaryDataRange3Struct.dateDevice);
            }

            // Any order other than descending is stored as 1 and descending as 0; GetData maps 0
            // back to descending and 1 to ascending.
            this.primaryDataRange3Struct.sortType = (byte)((dataLogDisplayCDC.SortOrder != eSortOrder.E_SORT_DESCENDING) ? 1 : 0);

            // Label Visibility
            BitOperations.SetBitAtPosition(ref this.primaryDataRange3Struct.showItems, 0, dataLogDisplayCDC.UseLabel == eCheckState.E_CHECKED);

            // Sampling date & time Visibility
            BitOperations.SetBitAtPosition(ref this.primaryDataRange3Struct.showItems, 1, dataLogDisplayCDC.UseSampling == eCheckState.E_CHECKED);

            // Date and time settings share one byte: bit 0 marks a date in use, bits 3 to 5 hold
            // the date format code, bit 1 marks a time in use and bit 2 selects the X100 form.
            // Example: MMDDYY with HH_MM_SS sets bits 0, 3 and 1, giving 1 + 8 + 2 = 11.
            byte datetype = 0;
            this.SetDateValue(dataLogDisplayCDC.SamplingDateType, ref datetype);
            this.SetTimeValue(dataLogDisplayCDC.SamplingTimeData, ref datetype);

            this.primaryDataRange3Struct.date1 = datetype;

            // Both security settings are converted with Helper.GetSecurityGroup using 0 as the
            // second argument; GetData reverses them with ushort.MaxValue.
            this.primaryDataRange3Struct.passwordDisplay = (ushort)Helper.GetSecurityGroup(dataLogDisplayCDC.DisplaySecurity, 0);
            this.primaryDataRange3Struct.passwordInput = (ushort)Helper.GetSecurityGroup(dataLogDisplayCDC.InputSecurity, 0);
        }

        /// <summary>
        /// Sets the advanced data range.
        /// </summary>
        /// <param name="dataLogDisplayCDC">The DataLogDisplayCDC class object.</param>
        private void SetAdvancedDataRagne(DataLogDisplayCDC dataLogDisplayCDC)
        {
            // dataCount is taken from DataSettings.Count and the loop below adds one entry per
            // setting, so the stored count and the list length agree.
            this.advancedDataStruct.dataCount = (short)dataLogDisplayCDC.DataSettings.Count;
            this.advancedDataStruct.samplingWidth = (short)dataLogDisplayCDC.SamplingWidth;
            SETTING_ITEM_DATA_STRUCT settingItemDataStruct;
            // Entries are appended; the list is empty here because SetData runs once, from the
            // constructor that created the list.
            for (int i = 0; i < dataLogDisplayCDC.DataSettings.Count; i++)
            {
                settingItemDataStruct = new SETTING_ITEM_DATA_STRUCT(true);
                settingItemDataStruct.columnWidth = (short)dataLogDisplayCDC.DataSettings[i].columnWidth;
                // hide is stored as 1 when the column is shown (showCondition true) and 0
                // otherwise; GetAdvancedData reads any nonzero value as shown.
                settingItemDataStruct.hide = (short)(dataLogDisplayCDC.DataSettings[i].showCondition == true ? 1 : 0);
                this.dataStructList.Add(settingItemDataStruct);
            }
        }

        /// <summary>
        /// Sets the display data.
        /// </summary>
        /// <param name="dataLogDisplayCDC">The DataLogDisplayCDC class object.</param>
        private void SetDisplayDataRange(DataLogDisplayCDC dataLogDisplayCDC)
        {
            // Width and height count both end pixels: ptStart.X 10 and ptEnd.X 109 give 100, and
            // Math.Abs keeps the result positive when the end lies left of the start.
            // GetDisplayDataRange reverses this as left plus width minus 1.
            this.displayDataRangeStruct.width = (short)(Math.Abs(dataLogDisplayCDC.ptEnd.X - dataLogDisplayCDC.ptStart.X) + 1);
            this.displayDataRangeStruct.height = (short)(Math.Abs(dataLogDisplayCDC.ptEnd.Y - dataLogDisplayCDC.ptStart.Y) + 1);

            LayerDataCDC layerDataCDC = new LayerDataCDC();
            // The flange layer data for this part supplies the library id, the two layer counts
            // and the layer entries.
            RepresentationManager.Default.OnGetFlangeLayerdata(dataLogDisplayCDC, ref layerDataCDC);

            // Assigning Parts library data
            displayDataRangeStruct.partsLibraryID = layerDataCDC.m_nPartLibraryID;
            displayDataRangeStruct.offLibraryLayerNo = layerDataCDC.m_byOffLibraryNo;
            displayDataRangeStruct.onLibraryLayerNo = layerDataCDC.m_byOnLibraryNo;

            // Only the first m_byOffLibraryNo entries are copied, so the array must hold at least
            // that many; Write later emits exactly this count from m_arrOffLayerData.
            int offCount = layerDataCDC.m_byOffLibraryNo;
            // Assinging the off image data
            for (int i = 0; i < offCount; i++)
            {
                LayerDataCDC.LAYERDATA_STRUCT layerData = layerDataCDC.m_OffLayerDataArray[i];
                this.m_arrOffLayerData.Add(layerData);
            }

            // The on layers follow the same rule, counted by m_byOnLibraryNo.
            int OnCount = layerDataCDC.m_byOnLibraryNo;
            // Assinging the on image data
            for (int i = 0; i < OnCount; i++)
            {
                LayerDataCDC.LAYERDATA_STRUCT layerData = layerDataCDC.m_OnLayerDataArray[i];
                this.m_arrOnLayerData.Add(layerData);
            }
        }

        /// <summary>
        /// Sets the ActionDataRangeStruct.
        /// </summary>
        private void SetActionDataRange()
        {
            // advancedDataPtr is the byte offset of the advanced range from the start of this
            // part's header range, base data not counted: headerSize (header struct, part name,
            // comment), the 16-byte action range, then the three primary ranges, of which the
            // first two take 28 and 16 bytes.
            this.actionDataRangeStructure.advancedDataPtr = this.headerRangeStructure.headerSize + Marshal.SizeOf(this.actionDataRangeStructure) +
                                                            this.GetPrimaryDataRange1StructSize() +
                                                            this.GetPrimaryDataRange2StructSize() +
                                                            this.GetPrimaryDataRange3StructSize();

            // displayDataPtr skips the advanced range: its two shorts plus four bytes per column
            // entry. With 3 columns it lies 4 + 12 = 16 bytes after advancedDataPtr.
            this.actionDataRangeStructure.displayDataPtr = this.actionDataRangeStructure.advancedDataPtr + Marshal.SizeOf(this.advancedDataStruct.dataCount) +
                                                           Marshal.SizeOf(this.advancedDataStruct.samplingWidth) +
                                                           this.GetSizeofDataSettings();
        }

        /// <summary>
        /// Gets the size of the datasetting.
        /// </summary>
        /// <returns>The SettingsData struct size.</returns>
        private int GetSizeofDataSettings()
        {
            // An empty list yields 0, and the count check keeps the code from reading element 0 of
            // an empty list.
            int size = 0;
            if (this.dataStructList.Count > 0)
            {
                // Each entry is two shorts, so the size is 4 bytes per entry; 5 entries give 20.
                size = this.dataStructList.Count * (Marshal.SizeOf(this.dataStructList[0].columnWidth) + Marshal.SizeOf(this.dataStructList[0].hide));
            }

            return size;
        }

        /// <summary>
        /// Sets the DateValue in the Byte.
        /// </summary>
        /// <param name="dateType">The Data Type.</param>
        /// <param name="date">The Byte data.</param>
        private void SetDateValue(eDateType dateType, ref byte date)
        {
            // Each case writes bit 0 and some of bits 3 to 5 without clearing the rest, so the
            // format code is exact only when those bits start at 0, as SetPrimaryRange3StructData
            // passes them.
            switch (dateType)
            {
                // Format code 0: no bit among 3 to 5 is set.
                case eDateType.E_YYMMDD:
                    BitOperations.SetBitAtPosition(ref date, 0, true);
                    BitOperations.SetBitAtPosition(ref date, 3, false);
                    break;

                // Format code 1: bit 3.
                case eDateType.E_MMDDYY:
                    BitOperations.SetBitAtPosition(ref date, 0, true);
                    BitOperations.SetBitAtPosition(ref date, 3, true);
                    break;

                // Format code 2: bit 4.
                case eDateType.E_DDMMYY:
                    BitOperations.SetBitAtPosition(ref date, 0, true);
                    BitOperations.SetBitAtPosition(ref date, 4, true);
                    break;

                // Format code 3: bits 3 and 4.
                case eDateType.YMDE:
                    BitOperations.SetBitAtPosition(ref date, 0, true);
                    BitOperations.SetBitAtPosition(ref date, 3, true);
                    BitOperations.SetBitAtPosition(ref date, 4, true);
                    break;

                // Format code 4: bit 5, which GetDate reads back as (byte & 0x38) >> 3 = 4.
                case eDateType.Forward:
                    BitOperations.SetBitAtPosition(ref date, 0, true);
                    BitOperations.SetBitAtPosition(ref date, 5, true);
                    break;

                // NoUse and any unlisted value clear only bit 0, which GetDate treats as no date
                // whatever bits 3 to 5 hold.
                case eDateType.NoUse:
                    BitOperations.SetBitAtPosition(ref date, 0, false);
                    break;

                default:
                    BitOperations.SetBitAtPosition(ref date, 0, false);
                    break;
            }
        }

        /// <summary>
        /// Sets the TimeVale in the Byte.
        /// </summary>
        /// <param name="dateType">The Data Type.</param>
        /// <param name="date">The Byte data.</param>
        private void SetTimeValue(eTime dateType, ref byte date)
        {
            // Touches bits 1 and 2 only, leaving the date bits from SetDateValue in place; bit 1
            // marks a time in use and bit 2 the X100 form.
            switch (dateType)
            {
                case eTime.E_TIME_HH_MM_SS:
                    BitOperations.SetBitAtPosition(ref date, 1, true);
                    BitOperations.SetBitAtPosition(ref date, 2, false);
                    break;

                case eTime.X100:
                    BitOperations.SetBitAtPosition(ref date, 1, true);
                    BitOperations.SetBitAtPosition(ref date, 2, true);
                    break;

                // NoUse and any unlisted value clear both bits, which GetTime reads as NoUse.
                case eTime.NoUse:
                    BitOperations.SetBitAtPosition(ref date, 1, false);
                    BitOperations.SetBitAtPosition(ref date, 2, false);
                    break;

                default:
                    BitOperations.SetBitAtPosition(ref date, 1, false);
                    BitOperations.SetBitAtPosition(ref date, 2, false);
                    break;
            }
        }

        /// <summary>
        /// Sets the LabelAlign or DataALign in the byte.
        /// </summary>
        /// <param name="textAlign">The text align.</param>
        /// <returns>The byte of align data.</returns>
        private byte SetAlign(eTextAlign textAlign)
        {
            byte alignByte = 0;
            switch (textAlign)
            {
                case eTextAlign.E_ALIGN_LEFT:
                    alignByte = 1;
                    break;

                case eTextAlign.E_ALIGN_CENTER:
                    alignByte = 2;
                    break;

                case eTextAlign.E_ALIGN_RIGHT:
                    alignByte = 3;
                    break;

                // Unlisted alignments fall back to 1, the same code as left.
                default:
                    alignByte = 1;
                    break;
            }

            return alignByte;
        }

        /// <summary>
        /// Sets the PartsLinkData.
        /// </summary>
        /// <param name="partsLinkData">The PartsLinkData.</param>
        /// <param name="partsDataPtr">The memory pointer.</param>
        public override void SetPartsLinkData(ref PartsLinkData partsLinkData, uint partsDataPtr)
        {
            // Fills two link entries for this part; the first points at partsDataPtr, where the
            // base data begins.
            partsLinkData.m_PartsLinkData1Struct.m_byLinkType = 0x10;
            partsLinkData.m_PartsLinkData1Struct.m_byPartID = 0x02;
            partsLinkData.m_PartsLinkData1Struct.m_nPartNo = this.headerRangeStruct.partNo;
            partsLinkData.m_PartsLinkData1Struct.m_nDisplayPointX = (short)this.m_ptLeftTop.X;
            partsLinkData.m_PartsLinkData1Struct.m_nDisplayPointY = (short)this.m_ptLeftTop.Y;
            partsLinkData.m_PartsLinkData1Struct.m_iPartDataPointer = partsDataPtr;

            // The second entry points just past the base data, where Write starts this class's
            // header range; partsDataPtr is a value parameter, so the caller's value does not
            // change.
            partsDataPtr += base.GetSize();

            partsLinkData.m_PartsLinkData2Struct.m_byLinkType = 0x30;
            partsLinkData.m_PartsLinkData2Struct.m_byPartID = (byte)0x22;
            // The second entry carries the part number that SetHeaderRangeStruct assigned, and
            // both entries carry m_ptLeftTop narrowed to short.
            partsLinkData.m_PartsLinkData2Struct.m_nPartNo = this.headerRangeStructure.partNo;
            partsLinkData.m_PartsLinkData2Struct.m_nDisplayPointX = (short)this.m_ptLeftTop.X;
            partsLinkData.m_PartsLinkData2Struct.m_nDisplayPointY = (short)this.m_ptLeftTop.Y;
            partsLinkData.m_PartsLinkData2Struct.m_iPartDataPointer = partsDataPtr;
        }

        /// <summary>
        /// Adds the special date and date devices to the read and write tables.
        /// </summary>
        /// <param name="readTableSO">The ReadTable SO.</param>
        public override void GetData(ReadTableSO readTableSO)
        {
            // Read Table for SpecialDateDevice and DateDevice
            this.AddDeviceToReadTable(this.primaryDataRange3Struct.speciDateDevice, readTableSO, true, 1, false);
            this.AddDeviceToWriteTable(this.primaryDataRange3Struct.speciDateDevice, readTableSO, 1);

            // The start date device gets the same read and write table entries as the special date
            // device.
            this.AddDeviceToReadTable(this.primaryDataRange3Struct.dateDevice, readTableSO, true, 1, false);
            this.AddDeviceToWriteTable(this.primaryDataRange3Struct.dateDevice, readTableSO, 1);
        }

        /// <summary>
        /// Sets the HeaderRangeStruct.
        /// </summary>
        /// <param name="dataLogDisplayCDC">The DataLogDisplayCDC class object.</param>
        private void SetHeaderRangeStruct(DataLogDisplayCDC dataLogDisplayCDC)
        {
            // Pre-increments the manager's serial counter and takes the new value, so successive
            // parts built from one manager get successive numbers.
            this.headerRangeStructure.partNo = (short)++this.ScreenCountManager.DataLogDisplaySerialNo;
            this.m_sComment = dataLogDisplayCDC.Comment;

            // headerSize is the 8-byte header structure plus the aligned lengths of the part name
            // and comment, narrowed to a byte, so the total must stay below 256; GetSize uses the
            // same three terms.
            this.headerRangeStructure.headerSize = (byte)(Marshal.SizeOf(this.headerRangeStructure) +
                                                          Helper.Get4nAlignedTextLength(this.m_sPartsName) +
                                                          Helper.Get4nAlignedTextLength(this.m_sComment));

            // currentMode is converted by GetCurrentMode, and the GetCurrentMode call in GetData
            // turns it back.
            this.headerRangeStructure.currentMode = this.GetCurrentMode(dataLogDisplayCDC.CurrentMode);
        }

        /// <summary>
        /// Writes the Serialization data to the file.
        /// </summary>
        /// <param name="bw">The BinaryWriterEx data.</param>
        public override void Write(ref BinaryWriterEx bw)
        {
            // Base data comes first; SetPartsLinkData and GetSize both count it ahead of this
            // class's ranges.
            base.Write(ref bw);

            // The order below must match Read exactly, and the byte counts must match GetSize and
            // the offsets from SetActionDataRange.
            this.WriteHeaderRangeStruct(ref bw);
            // The part name and comment sit between the header and action ranges; headerSize
            // already includes their aligned lengths.
            bw.WriteString(this.m_sPartsName);
            bw.WriteString(this.m_sComment);
            this.WriteActionDataRangeStruct(ref bw);
            this.WritePrimaryDataRange1Struct(ref bw);
            this.WritePrimaryDataRange2Struct(ref bw);
            this.WritePrimaryDataRange3Struct(ref bw);
            this.WriteAdavancedDataStruct(ref bw);
            this.WriteDisplayDataRangeStruct(ref bw);

            // Layer entries follow the display range, off layers first; the counts come from the
            // display range, so the lists must hold at least that many entries. Each entry is four
            // bytes: foreground, background, m_byDummy, pattern.
            int len = Convert.ToInt32(this.displayDataRangeStruct.offLibraryLayerNo);
            for (int i = 0; i < len; i++)
            {
                bw.WriteByte(this.m_arrOffLayerData[i].m_byFgColor);
                bw.WriteByte(this.m_arrOffLayerData[i].m_byBgColor);
                bw.WriteByte(this.m_arrOffLayerData[i].m_byDummy);
                bw.WriteByte(this.m_arrOffLayerData[i].m_byPattern);
            }

            // On layers follow in the same four-byte form.
            len = Convert.ToInt32(this.displayDataRangeStruct.onLibraryLayerNo);
            for (int i = 0; i < len; i++)
            {
                bw.WriteByte(this.m_arrOnLayerData[i].m_byFgColor);
                bw.WriteByte(this.m_arrOnLayerData[i].m_byBgColor);
                bw.WriteByte(this.m_arrOnLayerData[i].m_byDummy);
                bw.WriteByte(this.m_arrOnLayerData[i].m_byPattern);
            }
        }

        /// <summary>
        /// Sets the HeaderRangeStruct to the file.
        /// </summary>
        /// <param name="bw">The BinaryWriterEx data.</param>
        private void WriteHeaderRangeStruct(ref BinaryWriterEx bw)
        {
            // Eight bytes in the field order of HEADER_RANGE_STRUCT, which ReadHeaderRangeStruct
            // repeats.
            bw.WriteByte(this.headerRangeStructure.headerSize);
            bw.WriteByte(this.headerRangeStructure.partID);
            bw.WriteShort(this.headerRangeStructure.partNo);
            bw.WriteShort(this.headerRangeStructure.currentMode);
            bw.WriteShort(this.headerRangeStructure.revisionNo);
        }

        /// <summary>
        /// Sets the ActionDataRangeStruct to the file.
        /// </summary>
        /// <param name="bw">The BinaryWriterEx data.</param>
        private void WriteActionDataRangeStruct(ref BinaryWriterEx bw)
        {
            // displayDataPtr is written before advancedDataPtr, each followed by its dummy int, 16
            // bytes in all.
            bw.WriteInt(this.actionDataRangeStructure.displayDataPtr);
            bw.WriteInt(this.actionDataRangeStructure.dummy1);
            bw.WriteInt(this.actionDataRangeStructure.advancedDataPtr);
            bw.WriteInt(this.actionDataRangeStructure.dummy2);
        }

        /// <summary>
        /// Sets the PrimaryDataRange1Struct to the file.
        /// </summary>
        /// <param name="bw">The BinaryWriterEx data.</param>
        private void WritePrimaryDataRange1Struct(ref BinaryWriterEx bw)
        {
            // 28 bytes in the order of the struct declaration; GetPrimaryDataRange1StructSize sums
            // the fields in another order, which only has to give the same total.
            bw.WriteByte(this.primaryDataRange1Struct.dummy1);
            bw.WriteByte(this.primaryDataRange1Struct.dummy2);
            bw.WriteByte(this.primaryDataRange1Struct.dummy3);
            bw.WriteByte(this.primaryDataRange1Struct.layerFlg);
            bw.WriteShort(this.primaryDataRange1Struct.complexID);
            bw.WriteShort(this.primaryDataRange1Struct.option);
            bw.WriteShort(this.primaryDataRange1Struct.lineHeightOfLabel);
            bw.WriteShort(this.primaryDataRange1Struct.lineHeightOfData);
            bw.WriteByte(this.primaryDataRange1Struct.titleTextColor1);
            bw.WriteByte(this.primaryDataRange1Struct.dataTextColor);
            bw.WriteByte(this.primaryDataRange1Struct.labelAlign);
            bw.WriteByte(this.primaryDataRange1Struct.dataAlign);
            bw.WriteByte(this.primaryDataRange1Struct.plateColor);
            bw.WriteByte(this.primaryDataRange1Struct.lineColor);
            bw.WriteByte(this.primaryDataRange1Struct.dummy1Array[0]);
            bw.WriteByte(this.primaryDataRange1Struct.dummy1Array[1]);
            bw.WriteShort(this.primaryDataRange1Struct.point1X);
            bw.WriteShort(this.primaryDataRange1Struct.point1Y);
            bw.WriteShort(this.primaryDataRange1Struct.point2X);
            bw.WriteShort(this.primaryDataRange1Struct.point2Y);
        }

        /// <summary>
        /// Sets the PrimaryDataRange2Struct to the file.
        /// </summary>
        /// <param name="bw">The BinaryWriterEx data.</param>
        private void WritePrimaryDataRange2Struct(ref BinaryWriterEx bw)
        {
            // 16 bytes in all, including the two-byte font size or magnification block.
            bw.WriteShort(this.primaryDataRange2Struct.displayPointX);
            bw.WriteShort(this.primaryDataRange2Struct.displayPointY);
            bw.WriteByte(this.primaryDataRange2Struct.titleTextColor2);
            bw.WriteByte(this.primaryDataRange2Struct.plateColor2);
            bw.WriteByte(this.primaryDataRange2Struct.dummy8);
            bw.WriteByte(this.primaryDataRange2Struct.fontSize);
            bw.WriteByte(this.primaryDataRange2Struct.titleFont);
            bw.WriteByte(this.primaryDataRange2Struct.fontStyle);

            // Outline fonts write the font size as one short where other fonts write height then
            // width magnification; both take two bytes, so GetPrimaryDataRange2StructSize and the
            // offsets stay the same either way.
            if (Helper.IsOutLineFont(this.primaryDataRange2Struct.titleFont))
            {
                bw.WriteShort(this.m_byOTFontSize);
            }
            else
            {
                bw.WriteByte(this.primaryDataRange2Struct.heightMagnify);
                bw.WriteByte(this.primaryDataRange2Struct.widthMagnify);
            }

            bw.WriteByte(this.primaryDataRange2Struct.dummy9);
            bw.WriteByte(this.primaryDataRange2Struct.alignText);
            bw.WriteByte(this.primaryDataRange2Struct.rotation);
            bw.WriteSByte(this.primaryDataRange2Struct.lineSpace);
        }

        /// <summary>
        /// Sets the PrimaryDataRange3Struct to the file.
        /// </summary>
        /// <param name="bw">The BinaryWriterEx data.</param>
        private void WritePrimaryDataRange3Struct(ref BinaryWriterEx bw)
        {
            // The two date devices go between sortType and showItems, in the same order
            // ReadPrimaryDataRange3Struct reads them.
            bw.WriteShort(this.primaryDataRange3Struct.checkCondition);
            bw.WriteByte(this.primaryDataRange3Struct.channelNo);
            bw.WriteByte(this.primaryDataRange3Struct.sortType);
            this.WriteDeviceData(ref bw, primaryDataRange3Struct.speciDateDevice);
            this.WriteDeviceData(ref bw, primaryDataRange3Struct.dateDevice);
            bw.WriteByte(this.primaryDataRange3Struct.showItems);
            bw.WriteByte(this.primaryDataRange3Struct.date1);
            bw.WriteByte(this.primaryDataRange3Struct.dummy2[0]);
            bw.WriteByte(this.primaryDataRange3Struct.dummy2[1]);
            bw.WriteUShort(this.primaryDataRange3Struct.passwordDisplay);
            bw.WriteUShort(this.primaryDataRange3Struct.passwordInput);
        }

        /// <summary>
        /// Sets the AdvancedDataStruct to the file.
        /// </summary>
        /// <param name="bw">The BinaryWriterEx data.</param>
        private void WriteAdavancedDataStruct(ref BinaryWriterEx bw)
        {
            // dataCount comes from the struct while the entries come from the list, so both must
            // agree for Read, which reads dataCount entries.
            bw.WriteShort(this.advancedDataStruct.dataCount);
            bw.WriteShort(this.advancedDataStruct.samplingWidth);
            foreach (SETTING_ITEM_DATA_STRUCT settingItemDataStruct in this.dataStructList)
            {
                this.WriteSettingItemDataStruct(ref bw, settingItemDataStruct);
            }
        }

        /// <summary>
        /// Sets the SettingItemDataStruct to the file.
        /// </summary>
        /// <param name="bw">The BinaryWriterEx data.</param>
        /// <param name="samplingDataStruct">The SettingItemDataStruct data.</param>
        private void WriteSettingItemDataStruct(ref BinaryWriterEx bw, SETTING_ITEM_DATA_STRUCT samplingDataStruct)
        {
            // Four bytes per column, the size GetSizeofDataSettings counts.
            bw.WriteShort(samplingDataStruct.columnWidth);
            bw.WriteShort(samplingDataStruct.hide);
        }

        /// <summary>
        /// Sets the DisplayDataRangeStruct to the file.
        /// </summary>
        /// <param name="bw">The BinaryWriterEx data.</param>
        private void WriteDisplayDataRangeStruct(ref BinaryWriterEx bw)
        {
            // 12 bytes: three shorts, the two dummy shorts, then the off and on layer counts that
            // tell Read how many layer entries follow.
            bw.WriteShort(this.displayDataRangeStruct.width);
            bw.WriteShort(this.displayDataRangeStruct.height);
            bw.WriteShort(this.displayDataRangeStruct.partsLibraryID);
            bw.WriteShort(this.displayDataRangeStruct.dummy1Array[0]);
            bw.WriteShort(this.displayDataRangeStruct.dummy1Array[1]);
            bw.WriteByte(this.displayDataRangeStruct.offLibraryLayerNo);
            bw.WriteByte(this.displayDataRangeStruct.onLibraryLayerNo);
        }

        /// <summary>
        /// Sets the size of the DataLogDisplayPartSO.
        /// </summary>
        /// <returns>The size of the DataLogDisplayPartSO.</returns>
        public override uint GetSize()
        {
            // A default layer structure is built only to measure one layer entry with
            // Marshal.SizeOf.
            LayerDataCDC.LAYERDATA_STRUCT layerDataCDC = new LayerDataCDC.LAYERDATA_STRUCT();
            // Sums base data, header structure, aligned name and comment, action range, three
            // primary ranges, advanced range and display range, then one layer size per off and on
            // entry, in the order Write emits them; Write emits four bytes per layer entry, so the
            // measured layer size has to match that.
            return (uint)(base.GetSize() +
                          Marshal.SizeOf(this.headerRangeStructure) +
                          Helper.Get4nAlignedTextLength(this.m_sPartsName) +
                          Helper.Get4nAlignedTextLength(this.m_sComment) +
                          Marshal.SizeOf(this.actionDataRangeStructure) +
                          this.GetPrimaryDataRange1StructSize() +
                          this.GetPrimaryDataRange2StructSize() +
                          this.GetPrimaryDataRange3StructSize() +
                          Marshal.SizeOf(this.advancedDataStruct.dataCount) +
                          Marshal.SizeOf(this.advancedDataStruct.samplingWidth) +
                          this.GetSizeofDataSettings() +
                          this.GetDisplayDataRangeStructSize() +
                          Marshal.SizeOf(layerDataCDC) * this.displayDataRangeStruct.offLibraryLayerNo +
                          Marshal.SizeOf(layerDataCDC) * this.displayDataRangeStruct.onLibraryLayerNo);
        }

        /// <summary>
        /// Gets the size of the PrimaryDataRange1Struct.
        /// </summary>
        /// <returns>The size of the PrimaryDataRange1Struct.</returns>
        private int GetPrimaryDataRange1StructSize()
        {
            // Marshal.SizeOf on each boxed field value gives 1 per byte and 2 per short, and the
            // dummy array adds its length: 4 + 8 + 6 + 2 + 8 = 28 bytes, the count
            // WritePrimaryDataRange1Struct emits.
            return Marshal.SizeOf(this.primaryDataRange1Struct.dummy1) +
                   Marshal.SizeOf(this.primaryDataRange1Struct.dummy2) +
                   Marshal.SizeOf(this.primaryDataRange1Struct.dummy3) +
                   Marshal.SizeOf(this.primaryDataRange1Struct.layerFlg) +
                   Marshal.SizeOf(this.primaryDataRange1Struct.complexID) +
                   Marshal.SizeOf(this.primaryDataRange1Struct.lineHeightOfLabel) +
                   Marshal.SizeOf(this.primaryDataRange1Struct.lineHeightOfData) +
                   Marshal.SizeOf(this.primaryDataRange1Struct.option) +
                   Marshal.SizeOf(this.primaryDataRange1Struct.titleTextColor1) +
                   Marshal.SizeOf(this.primaryDataRange1Struct.dataTextColor) +
                   Marshal.SizeOf(this.primaryDataRange1Struct.plateColor) +
                   Marshal.SizeOf(this.primaryDataRange1Struct.lineColor) +
                   Marshal.SizeOf(this.primaryDataRange1Struct.labelAlign) +
                   Marshal.SizeOf(this.primaryDataRange1Struct.dataAlign) +
                   this.primaryDataRange1Struct.dummy1Array.Length +
                   Marshal.SizeOf(this.primaryDataRange1Struct.point1X) +
                   Marshal.SizeOf(this.primaryDataRange1Struct.point1Y) +
                   Marshal.SizeOf(this.primaryDataRange1Struct.point2X) +
                   Marshal.SizeOf(this.primaryDataRange1Struct.point2Y);
        }

        /// <summary>
        /// Gets the size of the PrimaryDataRange2Struct.
        /// </summary>
        /// <returns>The size of the PrimaryDataRange2Struct.</returns>
        private int GetPrimaryDataRange2StructSize()
        {
            // Two shorts and twelve bytes give 16; heightMagnify and widthMagnify stand for the
            // two bytes that hold the outline font size instead when the font is an outline font.
            return Marshal.SizeOf(this.primaryDataRange2Struct.displayPointX) +
                   Marshal.SizeOf(this.primaryDataRange2Struct.displayPointY) +
                   Marshal.SizeOf(this.primaryDataRange2Struct.titleTextColor2) +
                   Marshal.SizeOf(this.primaryDataRange2Struct.plateColor2) +
                   Marshal.SizeOf(this.primaryDataRange2Struct.dummy8) +
                   Marshal.SizeOf(this.primaryDataRange2Struct.fontSize) +
                   Marshal.SizeOf(this.primaryDataRange2Struct.titleFont) +
                   Marshal.SizeOf(this.primaryDataRange2Struct.fontStyle) +
                   Marshal.SizeOf(this.primaryDataRange2Struct.heightMagnify) +
                   Marshal.SizeOf(this.primaryDataRange2Struct.widthMagnify) +
                   Marshal.SizeOf(this.primaryDataRange2Struct.dummy9) +
                   Marshal.SizeOf(this.primaryDataRange2Struct.alignText) +
                   Marshal.SizeOf(this.primaryDataRange2Struct.rotation) +
                   Marshal.SizeOf(this.primaryDataRange2Struct.lineSpace);
        }

        /// <summary>
        /// Gets the size of the PrimaryDataRange3Struct.
        /// </summary>
        /// <returns>The size of the PrimaryDataRange3Struct.</returns>
        private int GetPrimaryDataRange3StructSize()
        {
            // Twelve bytes of plain fields plus twice the size of DEVICE_STRUCT as measured by
            // Marshal.SizeOf; WriteDeviceData has to emit that many bytes per device for the
            // offsets to hold.
            return Marshal.SizeOf(this.primaryDataRange3Struct.checkCondition) +
                   Marshal.SizeOf(this.primaryDataRange3Struct.channelNo) +
                   Marshal.SizeOf(this.primaryDataRange3Struct.sortType) +
                   Marshal.SizeOf(this.primaryDataRange3Struct.speciDateDevice) +
                   Marshal.SizeOf(this.primaryDataRange3Struct.dateDevice) +
                   Marshal.SizeOf(this.primaryDataRange3Struct.showItems) +
                   Marshal.SizeOf(this.primaryDataRange3Struct.date1) +
                   Marshal.SizeOf(this.primaryDataRange3Struct.passwordDisplay) +
                   Marshal.SizeOf(this.primaryDataRange3Struct.passwordInput) +
                   this.primaryDataRange3Struct.dummy2.Length;
        }

        /// <summary>
        /// Gets the size of the DisplayDataRangeStruct.
        /// </summary>
        /// <returns>The size of the DisplayDataRangeStruct.</returns>
        private int GetDisplayDataRangeStructSize()
        {
            // dummy1Array holds shorts, so its length is doubled: 2 + 2 + 2 + 4 + 1 + 1 = 12
            // bytes.
            return Marshal.SizeOf(this.displayDataRangeStruct.width) +
                   Marshal.SizeOf(this.displayDataRangeStruct.height) +
                   Marshal.SizeOf(this.displayDataRangeStruct.partsLibraryID) +
                   (this.displayDataRangeStruct.dummy1Array.Length * 2) +
                   Marshal.SizeOf(this.displayDataRangeStruct.offLibraryLayerNo) +
                   Marshal.SizeOf(this.displayDataRangeStruct.onLibraryLayerNo);
        }

        /// <summary>
        /// Reads the file.
        /// </summary>
        /// <param name="br">The BinaryReaderEx data.</param>
        public override void Read(ref BinaryReaderEx br)
        {
            // Reads in exactly the order Write emits, base data first.
            base.Read(ref br);

            this.ReadHeaderRangeStruct(ref br);
            this.m_sPartsName = br.ReadString();
            this.m_sComment = br.ReadString();
            this.ReadActionDataRangeStruct(ref br);
            this.ReadPrimaryDataRange1Struct(ref br);
            this.ReadPrimaryDataRange2Struct(ref br);
            this.ReadPrimaryDataRange3Struct(ref br);
            this.ReadAdavancedDataStruct(ref br);
            this.ReadDisplayDataRangeStruct(ref br);

            // Layer entries are appended to the lists, one per count read from the display range,
            // four bytes each.
            for (int i = 0; i < this.displayDataRangeStruct.offLibraryLayerNo; i++)
            {
                LayerDataCDC.LAYERDATA_STRUCT offLayerdata = new LayerDataCDC.LAYERDATA_STRUCT();
                offLayerdata.m_byFgColor = br.ReadByte();
                offLayerdata.m_byBgColor = br.ReadByte();
                offLayerdata.m_byDummy = br.ReadByte();
                offLayerdata.m_byPattern = br.ReadByte();
                this.m_arrOffLayerData.Add(offLayerdata);
            }

            for (int i = 0; i < this.displayDataRangeStruct.onLibraryLayerNo; i++)
            {
                LayerDataCDC.LAYERDATA_STRUCT onLayerdata = new LayerDataCDC.LAYERDATA_STRUCT();
                onLayerdata.m_byFgColor = br.ReadByte();
                onLayerdata.m_byBgColor = br.ReadByte();
                onLayerdata.m_byDummy = br.ReadByte();
                onLayerdata.m_byPattern = br.ReadByte();
                this.m_arrOnLayerData.Add(onLayerdata);
            }
        }

        /// <summary>
        /// Reads the HeaderRangeStruct from the file.
        /// </summary>
        /// <param name="br">The BinaryReaderEx data.</param>
        private void ReadHeaderRangeStruct(ref BinaryReaderEx br)
        {
            // headerSize is taken from the stream rather than recomputed.
            this.headerRangeStructure.headerSize = br.ReadByte();
            this.headerRangeStructure.partID = br.ReadByte();
            this.headerRangeStructure.partNo = br.ReadShort();
            this.headerRangeStructure.currentMode = br.ReadShort();
            this.headerRangeStructure.revisionNo = br.ReadShort();
        }

        /// <summary>
        /// Reads the ActionDataRange1Struct from the file.
        /// </summary>
        /// <param name="br">The BinaryReaderEx data.</param>
        private void ReadActionDataRangeStruct(ref BinaryReaderEx br)
        {
            // The offsets are taken as stored rather than recomputed from the range sizes.
            this.actionDataRangeStructure.displayDataPtr = br.ReadInt32();
            this.actionDataRangeStructure.dummy1 = br.ReadInt32();
            this.actionDataRangeStructure.advancedDataPtr = br.ReadInt32();
            this.actionDataRangeStructure.dummy2 = br.ReadInt32();
        }

        /// <summary>
        /// Reads the PrimaryDataRange1Struct from the file.
        /// </summary>
        /// <param name="br">The BinaryReaderEx data.</param>
        private void ReadPrimaryDataRange1Struct(ref BinaryReaderEx br)
        {
            this.primaryDataRange1Struct.dummy1 = br.ReadByte();
            this.primaryDataRange1Struct.dummy2 = br.ReadByte();
            this.primaryDataRange1Struct.dummy3 = br.ReadByte();
            this.primaryDataRange1Struct.layerFlg = br.ReadByte();
            this.primaryDataRange1Struct.complexID = br.ReadShort();
            this.primaryDataRange1Struct.option = br.ReadShort();
            this.primaryDataRange1Struct.lineHeightOfLabel = br.ReadShort();
            this.primaryDataRange1Struct.lineHeightOfData = br.ReadShort();
            this.primaryDataRange1Struct.titleTextColor1 = br.ReadByte();
            this.primaryDataRange1Struct.dataTextColor = br.ReadByte();
            this.primaryDataRange1Struct.labelAlign = br.ReadByte();
            this.primaryDataRange1Struct.dataAlign = br.ReadByte();
            this.primaryDataRange1Struct.plateColor = br.ReadByte();
            this.primaryDataRange1Struct.lineColor = br.ReadByte();
            // The dummy bytes go into the array allocated by PRIMARY_DATA_RANGE1_STRUCT(true); a
            // default struct would have no array here.
            this.primaryDataRange1Struct.dummy1Array[0] = br.ReadByte();
            this.primaryDataRange1Struct.dummy1Array[1] = br.ReadByte();
            this.primaryDataRange1Struct.point1X = br.ReadShort();
            this.primaryDataRange1Struct.point1Y = br.ReadShort();
            this.primaryDataRange1Struct.point2X = br.ReadShort();
            this.primaryDataRange1Struct.point2Y = br.ReadShort();
        }

        /// <summary>
        /// Reads the PrimaryDataRange2Struct from the file.
        /// </summary>
        /// <param name="br">The BinaryReaderEx data.</param>
        private void ReadPrimaryDataRange2Struct(ref BinaryReaderEx br)
        {
            this.primaryDataRange2Struct.displayPointX = br.ReadShort();
            this.primaryDataRange2Struct.displayPointY = br.ReadShort();
            this.primaryDataRange2Struct.titleTextColor2 = br.ReadByte();
            this.primaryDataRange2Struct.plateColor2 = br.ReadByte();
            this.primaryDataRange2Struct.dummy8 = br.ReadByte();
            this.primaryDataRange2Struct.fontSize = br.ReadByte();
            this.primaryDataRange2Struct.titleFont = br.ReadByte();
            this.primaryDataRange2Struct.fontStyle = br.ReadByte();

            // titleFont, read just above, decides how the next two bytes are read, so it must
            // precede them in the stream.
            if (Helper.IsOutLineFont(this.primaryDataRange2Struct.titleFont))
            {
                this.m_byOTFontSize = br.ReadShort();
            }
            else
            {
                this.primaryDataRange2Struct.heightMagnify = br.ReadByte();
                this.primaryDataRange2Struct.widthMagnify = br.ReadByte();
            }

            this.primaryDataRange2Struct.dummy9 = br.ReadByte();
            this.primaryDataRange2Struct.alignText = br.ReadByte();
            this.primaryDataRange2Struct.rotation = br.ReadByte();
            this.primaryDataRange2Struct.lineSpace = br.ReadSByte();
        }

        /// <summary>
        /// Reads the PrimaryDataRange3Struct from the file.
        /// </summary>
        /// <param name="br">The BinaryReaderEx data.</param>
        protected virtual void ReadPrimaryDataRange3Struct(ref BinaryReaderEx br)
        {
            this.primaryDataRange3Struct.checkCondition = br.ReadUShort();
            this.primaryDataRange3Struct.channelNo = br.ReadByte();
            this.primaryDataRange3Struct.sortType = br.ReadByte();
            // Each date device is read through ReadDeviceData in the order WriteDeviceData wrote
            // it.
            this.primaryDataRange3Struct.speciDateDevice = this.ReadDeviceData(br);
            this.primaryDataRange3Struct.dateDevice = this.ReadDeviceData(br);
            this.primaryDataRange3Struct.showItems = br.ReadByte();
            this.primaryDataRange3Struct.date1 = br.ReadByte();
            // dummy2 must already be a two-element array, as PRIMARY_DATA_RANGE3_STRUCT(true)
            // allocates it.
            this.primaryDataRange3Struct.dummy2[0] = br.ReadByte();
            this.primaryDataRange3Struct.dummy2[1] = br.ReadByte();
            this.primaryDataRange3Struct.passwordDisplay = br.ReadUShort();
            this.primaryDataRange3Struct.passwordInput = br.ReadUShort();
        }

        /// <summary>
        /// Reads the AdavancedDataStruct from the file.
        /// </summary>
        /// <param name="br">The BinaryReaderEx data.</param>
        protected virtual void ReadAdavancedDataStruct(ref BinaryReaderEx br)
        {
            // dataStructList is appended to, not cleared; a zero or negative dataCount reads no
            // entries.
            this.advancedDataStruct.dataCount = br.ReadShort();
            this.advancedDataStruct.samplingWidth = br.ReadShort();

            SETTING_ITEM_DATA_STRUCT settingItemDataStruct;
            for (int i = 0; i < this.advancedDataStruct.dataCount; i++)
            {
                settingItemDataStruct = new SETTING_ITEM_DATA_STRUCT(true);
                settingItemDataStruct.columnWidth = br.ReadShort();
                settingItemDataStruct.hide = br.ReadShort();
                this.dataStructList.Add(settingItemDataStruct);
            }
        }

        /// <summary>
        /// Reads the DisplayDataRangeStruct from the file.
        /// </summary>
        /// <param name="br">The BinaryReaderEx data.</param>
        private void ReadDisplayDataRangeStruct(ref BinaryReaderEx br)
        {
            this.displayDataRangeStruct.width = br.ReadShort();
            this.displayDataRangeStruct.height = br.ReadShort();
            this.displayDataRangeStruct.partsLibraryID = br.ReadShort();
            this.displayDataRangeStruct.dummy1Array[0] = br.ReadShort();
            this.displayDataRangeStruct.dummy1Array[1] = br.ReadShort();
            this.displayDataRangeStruct.offLibraryLayerNo = br.ReadByte();
            this.displayDataRangeStruct.onLibraryLayerNo = br.ReadByte();
        }

        /// <summary>
        /// Gets the component for the serialized data.
        /// </summary>
        /// <param name="screenCountManager">It provides the component count
        /// object.</param>
        /// <returns>The DataLogDisplaycomponet object.</returns>
        public override IComponent GetData(ScreenCountManager screenCountManager)
        {
            // The passed manager replaces the one held by this object.
            this.ScreenCountManager = screenCountManager;
            ScreenCountManager screenCountManager2 = screenCountManager;
            // The counter is pre-incremented, so each call takes the next entity id.
            this.EntityId = ++screenCountManager2.DataLogDisplayCounter;
            DataLogDisplayComponent dataLogDisplayComponent = new DataLogDisplayComponent(this.EntityId, "DATALOGDISPLAY");
            dataLogDisplayComponent.EntityID = this.EntityId;
            dataLogDisplayComponent.ComponentType = "DATALOGDISPLAY";

            // All three locals are the same partDataCDC object seen through different types, so a
            // value set through one is seen through the others.
            PartLabelCDC partLabelCDC = ((ShapeComponent)dataLogDisplayComponent).partDataCDC as PartLabelCDC;
            PartDataCDC partDataCDC = ((ShapeComponent)dataLogDisplayComponent).partDataCDC;
            DataLogDisplayCDC dataLogDisplayCDC = ((ShapeComponent)dataLogDisplayComponent).partDataCDC as DataLogDisplayCDC;

            // Part-library keep devices are restored before the base part data is applied.
            this.GetBackupDeviceDataForPartLibrary(partDataCDC);

            // Getting the part label data
            this.GetData(ref partDataCDC);

            dataLogDisplayCDC.ImageType = eImageType.Flange;
            dataLogDisplayCDC.EntityType = eEntityType.E_DATALOGDISPLAY;
            dataLogDisplayCDC.Comment = this.m_sComment;
            dataLogDisplayCDC.CurrentMode = this.GetCurrentMode(this.headerRangeStructure.currentMode);
            dataLogDisplayComponent.LayerOrder = this.primaryDataRange1Struct.layerFlg == 1 ? LayerOrderFrontBack.FRONT_LAYER : LayerOrderFrontBack.BACK_LAYER;
            // complexID is used for both the ON and OFF image ids.
            dataLogDisplayCDC.ONImageID = dataLogDisplayCDC.OFFImageID = (ushort)this.primaryDataRange1Struct.complexID;
            // Bits 0 and 1 of option give line color use and manual row height, as SetData stored
            // them.
            dataLogDisplayCDC.UseLineColor = BitOperations.GetBitAtPosition(this.primaryDataRange1Struct.option, 0) ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
            dataLogDisplayCDC.AdjustHeightManually = BitOperations.GetBitAtPosition(this.primaryDataRange1Struct.option, 1) ? eLineHeight.On : eLineHeight.Off;
            // The label row height restores DotsNumber; the data row height field is not read
            // back.
            dataLogDisplayCDC.DotsNumber = this.primaryDataRange1Struct.lineHeightOfLabel;

            // check  for the alternate flange
            LayerDataCDC layerData = new LayerDataCDC();
            // The flange layer data for the current settings gives the default library id; a
            // stored id that differs marks an alternate flange, and the stored id becomes its id.
            RepresentationManager.Default.OnGetFlangeLayerdata(partLabelCDC, ref layerData);

            if (layerData.m_nPartLibraryID != this.displayDataRangeStruct.partsLibraryID)
            {
                dataLogDisplayCDC.UseAlternateFlange = true;
                dataLogDisplayCDC.AlternateFlangeID = this.displayDataRangeStruct.partsLibraryID;
            }

            dataLogDisplayCDC.LabelColor = ConfigurationDataBase.Default.OItypeData.QueryRGBFromByteColorVal(this.primaryDataRange1Struct.titleTextColor1);
            dataLogDisplayCDC.DataColor = ConfigurationDataBase.Default.OItypeData.QueryRGBFromByteColorVal(this.primaryDataRange1Struct.dataTextColor);
            dataLogDisplayCDC.LabelAlignCombobox = this.GetAlignData(this.primaryDataRange1Struct.labelAlign);
            dataLogDisplayCDC.DataAlignComboox = this.GetAlignData(this.primaryDataRange1Struct.dataAlign);

            dataLogDisplayCDC.PlateColor = ConfigurationDataBase.Default.OItypeData.QueryRGBFromByteColorVal(this.primaryDataRange1Struct.plateColor);
            dataLogDisplayCDC.LineColor = ConfigurationDataBase.Default.OItypeData.QueryRGBFromByteColorVal(this.primaryDataRange1Struct.lineColor);

            dataLogDisplayCDC.FontType = this.primaryDataRange2Struct.titleFont;
            // The font index is derived from the font type rather than stored.
            dataLogDisplayCDC.FontIndex = Helper.GetFontIndexByFontType(primaryDataRange2Struct.titleFont);

            dataLogDisplayCDC.TextStyle = this.GetFontStyle(this.primaryDataRange2Struct.fontStyle);
            dataLogDisplayCDC.LineSpacing = this.primaryDataRange2Struct.lineSpace;

            // Outline fonts restore only the outline size; other fonts restore both magnifications
            // through GetMagnification.
            if (Helper.IsOutLineFont(this.primaryDataRange2Struct.titleFont))
            {
                dataLogDisplayCDC.OutlineFontSize = this.m_byOTFontSize;
            }
            else
            {
                dataLogDisplayCDC.HeightMagnification = this.GetMagnification(this.primaryDataRange2Struct.heightMagnify);
                dataLogDisplayCDC.WidthMagnification = this.GetMagnification(this.primaryDataRange2Struct.widthMagnify);
            }

            // Values other than 0 and 1 leave SortOrder as the new component already set it.
            switch (this.primaryDataRange3Struct.sortType)
            {
                case 0:
                    dataLogDisplayCDC.SortOrder = eSortOrder.E_SORT_DESCENDING;
                    break;
                case 1:
                    dataLogDisplayCDC.SortOrder = eSortOrder.E_SORT_ASCENDING;
                    break;
            }

            // Bit 0 of checkCondition marks a special date, matching the 1 that
            // SetPrimaryRange3StructData stores.
            dataLogDisplayCDC.UseSpecialDate = BitOperations.GetBitAtPosition(this.primaryDataRange3Struct.checkCondition, 0) ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
            dataLogDisplayCDC.SpecialDateDevice = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(this.primaryDataRange3Struct.speciDateDevice, "BIT_R_RW");
            dataLogDisplayCDC.StartDateDevice = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(this.primaryDataRange3Struct.dateDevice, "WORD_R_RW");

            // Label
            dataLogDisplayCDC.UseLabel = BitOperations.GetBitAtPosition(this.primaryDataRange3Struct.showItems, 0) ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
            dataLogDisplayCDC.UseSampling = BitOperations.GetBitAtPosition(this.primaryDataRange3Struct.showItems, 1) ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
            dataLogDisplayCDC.ChannelNo = this.primaryDataRange3Struct.channelNo;
            // The date format and the time form both come from the same packed byte; see GetDate
            // and GetTime.
            dataLogDisplayCDC.SamplingDateType = this.GetDate(this.primaryDataRange3Struct.date1);
            dataLogDisplayCDC.SamplingTimeData = this.GetTime(this.primaryDataRange3Struct.date1);
            dataLogDisplayCDC.DisplaySecurity = Helper.GetSecurityGroup(this.primaryDataRange3Struct.passwordDisplay, ushort.MaxValue);
            dataLogDisplayCDC.InputSecurity = Helper.GetSecurityGroup(this.primaryDataRange3Struct.passwordInput, ushort.MaxValue);

            // Sets ptStart and ptEnd on the shared data object from m_ptLeftTop and the stored
            // size, then applies the layer colors; the component's points are copied from it
            // afterwards.
            this.GetDisplayDataRange(ref partLabelCDC);
            dataLogDisplayComponent.StartPoint = new Point(dataLogDisplayCDC.ptStart.X, dataLogDisplayCDC.ptStart.Y);
            dataLogDisplayComponent.EndPoint = new Point(dataLogDisplayCDC.ptEnd.X, dataLogDisplayCDC.ptEnd.Y);

            // Column settings are applied before DataCount and SamplingWidth, and DataCount is
            // narrowed to a byte.
            this.GetAdvancedData(dataLogDisplayCDC);
            dataLogDisplayCDC.DataCount = (byte)this.advancedDataStruct.dataCount;
            dataLogDisplayCDC.SamplingWidth = this.advancedDataStruct.samplingWidth;
            return dataLogDisplayComponent;
        }

        /// <summary>
        /// Gets the Serialization data.
        /// </summary>
        /// <param name="dataLogdisplayCDC">The DataLogDIsplayCDC HelperClass object.</param>
        private void GetAdvancedData(DataLogDisplayCDC dataLogdisplayCDC)
        {
            // Both branches build the same list from dataStructList, one DataSetting per entry,
            // with a nonzero hide read as shown.
            List<DataLogDisplayCDC.DataSetting> dataSettings = new List<DataLogDisplayCDC.DataSetting>();

            DataLogDisplayCDC.DataSetting displaySetting;
            bool visibility = false;
            // When screens are reused, the list is kept only if the channel's logging is disabled,
            // after default widths are applied; otherwise DataSettings keeps what the component
            // already had.
            if (GlobalFunctions.IsReuseScreen)
            {
                for (int index = 0; index < this.dataStructList.Count; index++)
                {
                    displaySetting = new DataLogDisplayCDC.DataSetting();
                    visibility = this.dataStructList[index].hide == 0 ? false : true;
                    displaySetting.columnWidth = this.dataStructList[index].columnWidth;
                    displaySetting.showCondition = visibility;
                    dataSettings.Add(displaySetting);
                }

                // The channel array is indexed by ChannelNo - 1, so ChannelNo must be at least 1.
                if (ProjectCDC.Instance.ChannelDataSettingCDC.ChannelDataArray[dataLogdisplayCDC.ChannelNo - 1].LogFunction == eEnableStatus.E_DISABLE)
                {
                    Helper.SetDefatulWidth(dataLogdisplayCDC.ChannelNo, dataSettings, ProjectCDC.Instance.ChannelDataSettingCDC.ChannelDataArray[dataLogdisplayCDC.ChannelNo - 1], dataLogdisplayCDC.FontIndex);
                    dataLogdisplayCDC.DataSettings = dataSettings;
                }
            }
            else
            {
                for (int index = 0; index < this.dataStructList.Count; index++)
                {
                    displaySetting = new DataLogDisplayCDC.DataSetting();
                    visibility = this.dataStructList[index].hide == 0 ? false : true;
                    displaySetting.columnWidth = this.dataStructList[index].columnWidth;
                    displaySetting.showCondition = visibility;
                    dataSettings.Add(displaySetting);
                }

                // Without reuse the read list always replaces DataSettings.
                dataLogdisplayCDC.DataSettings = dataSettings;
            }
        }

        /// <summary>
        /// Gets the display data range.
        /// </summary>
        /// <param name="partLabelCDC">The PartLabelCDC HelperClass object.</param>
        private void GetDisplayDataRange(ref PartLabelCDC partLabelCDC)
        {
            // The corners span width and height inclusively: left 10 with width 100 gives an end X
            // of 109, the inverse of SetDisplayDataRange.
            partLabelCDC.ptStart = new Point(this.m_ptLeftTop.X, this.m_ptLeftTop.Y);
            partLabelCDC.ptEnd = new Point((this.m_ptLeftTop.X + this.displayDataRangeStruct.width) - 1, (this.m_ptLeftTop.Y + this.displayDataRangeStruct.height) - 1);

            // Get all the flanges from OI...
            LayerDataCDC layerData = new LayerDataCDC();
            // A fresh layer set is built from the stored counts and entries; m_byDummy is not
            // copied and keeps its default.
            layerData.m_byOffLibraryNo = this.displayDataRangeStruct.offLibraryLayerNo;
            layerData.m_byOnLibraryNo = this.displayDataRangeStruct.onLibraryLayerNo;
            layerData.m_nPartLibraryID = this.displayDataRangeStruct.partsLibraryID;

            // off
            layerData.m_OffLayerDataArray = new List<LayerDataCDC.LAYERDATA_STRUCT>();
            for (int i = 0; i < layerData.m_byOffLibraryNo; i++)
            {
                LayerDataCDC.LAYERDATA_STRUCT layer = new LayerDataCDC.LAYERDATA_STRUCT();
                layer.m_byBgColor = this.m_arrOffLayerData[i].m_byBgColor;
                layer.m_byFgColor = this.m_arrOffLayerData[i].m_byFgColor;
                layer.m_byPattern = this.m_arrOffLayerData[i].m_byPattern;
                layerData.m_OffLayerDataArray.Add(layer);
            }

            // On
            layerData.m_OnLayerDataArray = new List<LayerDataCDC.LAYERDATA_STRUCT>();
            for (int i = 0; i < layerData.m_byOnLibraryNo; i++)
            {
                LayerDataCDC.LAYERDATA_STRUCT layer = new LayerDataCDC.LAYERDATA_STRUCT();
                layer.m_byBgColor = this.m_arrOnLayerData[i].m_byBgColor;
                layer.m_byFgColor = this.m_arrOnLayerData[i].m_byFgColor;
                layer.m_byPattern = this.m_arrOnLayerData[i].m_byPattern;
                layerData.m_OnLayerDataArray.Add(layer);
            }

            // The representation manager applies the rebuilt layer colors to the part data.
            RepresentationManager.Default.OnSetColorsFromFlangeLayerdata(layerData, ref partLabelCDC);
        }

        /// <summary>
        /// Gets the Time.
        /// </summary>
        /// <param name="time">The Bytes where the time is stored.</param>
        /// <returns>The eTime enum.</returns>
        private eTime GetTime(byte time)
        {
            eTime time2 = eTime.NoUse;
            // Bit 1 marks a time in use and bit 2 selects X100; bit 2 without bit 1 reads as
            // NoUse.
            if (BitOperations.GetBitAtPosition(time, 1) && BitOperations.GetBitAtPosition(time, 2))
            {
                time2 = eTime.X100;
            }
            else if (BitOperations.GetBitAtPosition(time, 1) && !BitOperations.GetBitAtPosition(time, 2))
            {
                time2 = eTime.E_TIME_HH_MM_SS;
            }
            else
            {
                time2 = eTime.NoUse;
            }

            return time2;
        }

        /// <summary>
        /// Gets the Date.
        /// </summary>
        /// <param name="date">The Bytes where the date is stored.</param>
        /// <returns>The eDateType enum.</returns>
        private eDateType GetDate(byte date)
        {
            eDateType date2 = eDateType.NoUse;
            // Bit 0 marks a date in use and the format code sits in bits 3 to 5. Example: byte 11
            // gives 11 & 0x38 = 8, shifted right 3 = 1, so MMDDYY.
            if (BitOperations.GetBitAtPosition(date, 0))
            {
                byte byVal = (byte)(date & 0x38);
                // Codes 5 to 7 match no case and leave NoUse.
                switch ((byte)(byVal >> 3))
                {
                    case 0:
                        date2 = eDateType.E_YYMMDD;
                        break;
                    case 1:
                        date2 = eDateType.E_MMDDYY;
                        break;
                    case 2:
                        date2 = eDateType.E_DDMMYY;
                        break;
                    case 3:
                        date2 = eDateType.YMDE;
                        break;
                    case 4:
                        date2 = eDateType.Forward;
                        break;
                }
            }
            else
            {
                date2 = eDateType.NoUse;
            }

            return date2;
        }

        /// <summary>
        /// Gets the AlignData.
        /// </summary>
        /// <param name="alignType">The align type Data.</param>
        /// <returns>The eTextAlign enum.</returns>
        private eTextAlign GetAlignData(byte alignType)
        {
            eTextAlign textAlign = eTextAlign.E_ALIGN_LEFT;
            // 1, 2 and 3 give left, center and right; anything else, including 0, falls back to
            // left.
            switch (alignType)
            {
                case 1:
                    textAlign = eTextAlign.E_ALIGN_LEFT;
                    break;
                case 2:
                    textAlign = eTextAlign.E_ALIGN_CENTER;
                    break;
                case 3:
                    textAlign = eTextAlign.E_ALIGN_RIGHT;
                    break;
                default:
                    textAlign = eTextAlign.E_ALIGN_LEFT;
                    break;
            }

            return textAlign;
        }

        /// <summary>
        /// Sets the BackupDeviceInformation if the ISPartLibrary is true.
        /// </summary>
        /// <param name="cdc">The PartDataCDC HelperClass object.</param>
        public override void SetBackupDeviceDataForPartLibrary(PartDataCDC cdc)
        {
            // Keep devices are written into this object and into the range-3 date devices only for
            // a part library that is not on its first save.
            if (this.IsPartLibrary && !cdc.IsPartLibFirstSave)
            {
                this.SetKeepDeviceForPartLibrary(this, cdc.KeepDeviceData);
                // The struct is passed by ref, so the date devices in this object's own range 3
                // are updated.
                this.SetKeepDeviceForPartLibrary(ref this.primaryDataRange3Struct, cdc.KeepDeviceData);
            }
        }

        /// <summary>
        /// Gets the BackupDeviceInformation if the ISPartLibrary is true.
        /// </summary>
        /// <param name="cdc">The PartDataCDC HelperClass object.</param>
        public override void GetBackupDeviceDataForPartLibrary(PartDataCDC cdc)
        {
            if (this.IsPartLibrary)
            {
                this.GetKeepDeviceForPartLibrary(this, ref cdc.KeepDeviceData);
                // The struct is passed by value here; its date devices are read into
                // cdc.KeepDeviceData.
                this.GetKeepDeviceForPartLibrary(this.primaryDataRange3Struct, ref cdc.KeepDeviceData);
            }
        }

        #endregion

        #region PRIVATE_CLASSES

        /// <summary>
        /// It holds the private structure for the HeaderRangeStruct.
        /// </summary>
        private struct HEADER_RANGE_STRUCT
        {
            /// <summary>
            /// The headerSize of the struct.
            /// </summary>
            public byte headerSize;

            /// <summary>
            /// The partID of the struct.
            /// </summary>
            public byte partID;

            /// <summary>
            /// The partNo of the struct.
            /// </summary>
            public short partNo;

            /// <summary>
            /// The currentMode of the struct.
            /// </summary>
            public short currentMode;

            /// <summary>
            /// The revisionNo of the struct.
            /// </summary>
            public short revisionNo;

            /// <summary>
            /// Initializes a new instance of the HEADER_RANGE_STRUCT struct.
            /// </summary>
            /// <param name="dummy">The dummy to avoid the default constructor.</param>
            public HEADER_RANGE_STRUCT(bool dummy)
            {
                // headerSize starts at 0 until SetHeaderRangeStruct computes it; the other fields
                // take the fixed defaults written for a new part.
                this.headerSize = 0;
                this.partID = 0x22;
                this.partNo = 0;
                this.currentMode = 1;
                this.revisionNo = 10;
            }

            /// <summary>
            /// Initializes a new instance of the HEADER_RANGE_STRUCT struct.
            /// </summary>
            /// <param name="headerRangeStruct">The HEADER_RANGE_STRUCT data.</param>
            public HEADER_RANGE_STRUCT(HEADER_RANGE_STRUCT headerRangeStruct)
            {
                // MemberwiseClone returns a boxed copy of the struct that is unboxed into this, a
                // field-by-field copy.
                this = (HEADER_RANGE_STRUCT)headerRangeStruct.MemberwiseClone();
            }
        }

        /// <summary>
        /// It holds the private structure for the ActionDataRangeStruct.
        /// </summary>
        private struct ACTION_DATA_RANGE_STRUCT
        {
            /// <summary>
            /// The displayDataPtr of the struct.
            /// </summary>
            public int displayDataPtr;

            /// <summary>
            /// The dummy1 of the struct.
            /// </summary>
            public int dummy1;

            /// <summary>
            /// The advancedDataPtr of the struct.
            /// </summary>
            public int advancedDataPtr;

            /// <summary>
            /// The dummy2 of the struct.
            /// </summary>
            public int dummy2;

            /// <summary>
            /// Initializes a new instance of the ACTION_DATA_RANGE_STRUCT struct.
            /// </summary>
            /// <param name="dummy">The dummy to avoid the default constructor.</param>
            public ACTION_DATA_RANGE_STRUCT(bool dummy)
            {
                // Both offsets stay 0 until SetActionDataRange computes them.
                this.displayDataPtr = 0;
                this.dummy1 = 0;
                this.advancedDataPtr = 0;
                this.dummy2 = 0;
            }

            /// <summary>
            /// Initializes a new instance of the ACTION_DATA_RANGE_STRUCT struct.
            /// </summary>
            /// <param name="actionDataRangeStruct">The ACTION_DATA_RANGE_STRUCT data.</param>
            public ACTION_DATA_RANGE_STRUCT(ACTION_DATA_RANGE_STRUCT actionDataRangeStruct)
            {
                this = (ACTION_DATA_RANGE_STRUCT)actionDataRangeStruct.MemberwiseClone();
            }
        }

        /// <summary>
        /// It holds the private structure for the PrimaryDataRange1Struct.
        /// </summary>
        private struct PRIMARY_DATA_RANGE1_STRUCT
        {
            /// <summary>
            /// The dummy1 of the struct.
            /// </summary>
            public byte dummy1;

            /// <summary>
            /// The dummy2 of the struct.
            /// </summary>
            public byte dummy2;

            /// <summary>
            /// The dummy3 of the struct.
            /// </summary>
            public byte dummy3;

            /// <summary>
            /// The layerFlg of the struct.
            /// </summary>
            public byte layerFlg;

            /// <summary>
            ///  The complexID of the struct.
            /// </summary>
            public short complexID;

            /// <summary>
            /// The option of the struct.
            /// </summary>
            public short option;

            /// <summary>
            /// The lineHeightOfLabel of the struct.
            /// </summary>
            public short lineHeightOfLabel;

            /// <summary>
            /// The lineHeightOfData of the struct.
            /// </summary>
            public short lineHeightOfData;

            /// <summary>
            /// The titleTextColor1 of the struct.
            /// </summary>
            public byte titleTextColor1;

            /// <summary>
            /// The dataTextColor of the struct.
            /// </summary>
            public byte dataTextColor;

            /// <summary>
            ///  The labelAlign of the struct.
            /// </summary>
            public byte labelAlign;

            /// <summary>
            /// The dataAlign of the struct.
            /// </summary>
            public byte dataAlign;

            /// <summary>
            /// The plateColor of the struct.
            /// </summary>
            public byte plateColor;

            /// <summary>
            /// The lineColor of the struct.
            /// </summary>
            public byte lineColor;

            /// <summary>
            /// The dummy1Array of the struct.
            /// </summary>
            public byte[] dummy1Array;

            /// <summary>
            /// The point1X of the struct.
            /// </summary>
            public short point1X;

            /// <summary>
            /// The point1Y of the struct.
            /// </summary>
            public short point1Y;

            /// <summary>
            /// The point2X of the struct.
            /// </summary>
            public short point2X;

            /// <summary>
            /// The point2Y of the struct.
            /// </summary>
            public short point2Y;

            /// <summary>
            /// Initializes a new instance of the PRIMARY_DATA_RANGE1_STRUCT struct.
            /// </summary>
            /// <param name="dummy">The dummy to avoid the default constructor.</param>
            public PRIMARY_DATA_RANGE1_STRUCT(bool dummy)
            {
                this.dummy1 = 0;
                this.dummy2 = 0;
                this.dummy3 = 0;
                this.layerFlg = 0;
                this.complexID = 0;
                this.option = 0;
                this.lineHeightOfLabel = 0;
                this.lineHeightOfData = 0;
                this.titleTextColor1 = 0;
                this.dataTextColor = 0;
                // Both alignments default to 1, the left code used by SetAlign.
                this.labelAlign = 1;
                this.dataAlign = 1;
                this.plateColor = 0xF7;
                this.lineColor = 0;
                // The dummy array is allocated here, and ReadPrimaryDataRange1Struct writes into
                // it.
                this.dummy1Array = new byte[2];
                this.point1X = 0;
                this.point1Y = 0;
                this.point2X = 0;
                this.point2Y = 0;
            }

            /// <summary>
            /// Initializes a new instance of the PRIMARY_DATA_RANGE1_STRUCT struct.
            /// </summary>
            /// <param name="primaryDataRange1Struct">The PRIMARY_DATA_RANGE1_STRUCT data.</param>
            public PRIMARY_DATA_RANGE1_STRUCT(PRIMARY_DATA_RANGE1_STRUCT primaryDataRange1Struct)
            {
                // MemberwiseClone copies the array reference, so the copy and its source share one
                // dummy1Array.
                this = (PRIMARY_DATA_RANGE1_STRUCT)primaryDataRange1Struct.MemberwiseClone();
            }
        }

        /// <summary>
        /// It holds the private structure for the PrimaryDataRange2Struct.
        /// </summary>
        private struct PRIMARY_DATA_RANGE2_STRUCT
        {
            /// <summary>
            ///  The displayPointX of the struct.
            /// </summary>
            public short displayPointX;

            /// <summary>
            /// The displayPointY of the struct.
            /// </summary>
            public short displayPointY;

            /// <summary>
            /// The titleTextColor2 of the struct.
            /// </summary>
            public byte titleTextColor2;

            /// <summary>
            /// The plateColor2 of the struct.
            /// </summary>
            public byte plateColor2;

            /// <summary>
            /// The dummy8 of the struct.
            /// </summary>
            public byte dummy8;

            /// <summary>
            /// The fontSize of the struct.
            /// </summary>
            public byte fontSize;

            /// <summary>
            /// The titleFont of the struct.
            /// </summary>
            public byte titleFont;

            /// <summary>
            /// The fontStyle of the struct.
            /// </summary>
            public byte fontStyle;

            /// <summary>
            /// The heightMagnify of the struct.
            /// </summary>
            public byte heightMagnify;

            /// <summary>
            /// The widthMagnify of the struct.
            /// </summary>
            public byte widthMagnify;

            /// <summary>
            /// The dummy9 of the struct.
            /// </summary>
            public byte dummy9;

            /// <summary>
            /// The alignText of the struct.
            /// </summary>
            public byte alignText;

            /// <summary>
            /// The rotation of the struct.
            /// </summary>
            public byte rotation;

            /// <summary>
            /// The lineSpace of the struct.
            /// </summary>
            public sbyte lineSpace;

            /// <summary>
            /// Initializes a new instance of the PRIMARY_DATA_RANGE2_STRUCT struct.
            /// </summary>
            /// <param name="dummy">The dummy to avoid the default constructor.</param>
            public PRIMARY_DATA_RANGE2_STRUCT(bool dummy)
            {
                this.displayPointX = 0;
                this.displayPointY = 0;
                this.titleTextColor2 = 0;
                this.plateColor2 = 0xF7;
                this.dummy8 = 0;
                this.fontSize = 1;
                this.titleFont = 1;
                this.fontStyle = 0;
                // Magnification defaults to 1 each way and stays so for outline fonts, whose write
                // path skips these bytes.
                this.heightMagnify = 1;
                this.widthMagnify = 1;
                this.dummy9 = 0;
                this.alignText = 0;
                this.rotation = 0;
                this.lineSpace = 0;
            }

            /// <summary>
            /// Initializes a new instance of the PRIMARY_DATA_RANGE2_STRUCT struct.
            /// </summary>
            /// <param name="primaryDataRange2Struct">The PRIMARY_DATA_RANGE2_STRUCT data.</param>
            public PRIMARY_DATA_RANGE2_STRUCT(PRIMARY_DATA_RANGE2_STRUCT primaryDataRange2Struct)
            {
                // A field-by-field copy; this struct has no reference fields to share.
                this = (PRIMARY_DATA_RANGE2_STRUCT)primaryDataRange2Struct.MemberwiseClone();
            }
        }

        /// <summary>
        /// It holds the private structure for the PrimaryDataRange3Struct.
        /// </summary>
        public struct PRIMARY_DATA_RANGE3_STRUCT
        {
            /// <summary>
            /// The checkCondition of the struct.
            /// </summary>
            public ushort checkCondition;

            /// <summary>
            /// The channelNo of the struct.
            /// </summary>
            public byte channelNo;

            /// <summary>
            /// The sortType of the struct.
            /// </summary>
            public byte sortType;

            /// <summary>
            /// The SpecialDateDevice of the struct.
            /// </summary>
            public DEVICE_STRUCT speciDateDevice;

            /// <summary>
            /// The DateDevice of the struct.
            /// </summary>
            public DEVICE_STRUCT dateDevice;

            /// <summary>
            /// The showItems of the struct.
            /// </summary>
            public byte showItems;

            /// <summary>
            /// The data1 of the struct.
            /// </summary>
            public byte date1;

            /// <summary>
            /// The dummy2 of the struct.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] dummy2;

            /// <summary>
            /// The passwordDisplay of the struct.
            /// </summary>
            public ushort passwordDisplay;

            /// <summary>
            /// The passwordInput of the struct.
            /// </summary>
            public ushort passwordInput;

            /// <summary>
            /// Initializes a new instance of the PRIMARY_DATA_RANGE3_STRUCT struct.
            /// </summary>
            /// <param name="dummy">The dummy to avoid the default constructor.</param>
            public PRIMARY_DATA_RANGE3_STRUCT(bool dummy)
            {
                this.checkCondition = 0;
                this.channelNo = 0;
                this.sortType = 0;
                // The date devices get their defaults here and are replaced in SetData only when a
                // special date is used.
                this.speciDateDevice = new DEVICE_STRUCT(true);
                this.dateDevice = new DEVICE_STRUCT(true);
                this.showItems = 0;
                this.date1 = 0;
                this.dummy2 = new byte[2];
                // Both security values default to 0xFFFF, the same value as the ushort.MaxValue
                // that GetData passes to GetSecurityGroup.
                this.passwordDisplay = 0xFFFF;
                this.passwordInput = 0xFFFF;
            }

            /// <summary>
            /// Initializes a new instance of the PRIMARY_DATA_RANGE3_STRUCT struct.
            /// </summary>
            /// <param name="primaryDataRange3Struct">The PRIMARY_DATA_RANGE3_STRUCT data.</param>
            public PRIMARY_DATA_RANGE3_STRUCT(PRIMARY_DATA_RANGE3_STRUCT primaryDataRange3Struct)
            {
                // The clone shares dummy2 with the source, because MemberwiseClone copies only the
                // array reference.
                this = (PRIMARY_DATA_RANGE3_STRUCT)primaryDataRange3Struct.MemberwiseClone();
                // A copy keeps the source's date devices.
                this.speciDateDevice = primaryDataRange3Struct.speciDateDevice;
                this.dateDevice = primaryDataRange3Struct.dateDevice;
            }
        }

        /// <summary>
        /// It holds the public structure for the AdavancedDataStruct.
        /// </summary>
        public struct ADAVANCED_DATA_STRUCT
        {
            /// <summary>
            /// The dataCount of the struct.
            /// </summary>
            public short dataCount;

            /// <summary>
            /// The samplingWidth of the struct.
            /// </summary>
            public short samplingWidth;

            /// <summary>
            /// Initializes a new instance of the ADAVANCED_DATA_STRUCT struct.
            /// </summary>
            /// <param name="dummy">The dummy to avoid the default constructor.</param>
            public ADAVANCED_DATA_STRUCT(bool dummy)
            {
                this.dataCount = 0;
                this.samplingWidth = 0;
            }

            /// <summary>
            /// Initializes a new instance of the ADAVANCED_DATA_STRUCT struct.
            /// </summary>
            /// <param name="primaryDataRange3Struct">The ADAVANCED_DATA_STRUCT data.</param>
            public ADAVANCED_DATA_STRUCT(ADAVANCED_DATA_STRUCT primaryDataRange3Struct)
            {
                // A field-by-field copy of the two shorts.
                this = (ADAVANCED_DATA_STRUCT)primaryDataRange3Struct.MemberwiseClone();
            }
        }

        /// <summary>
        /// It holds the private structure for the SettingItemDataStruct.
        /// </summary>
        private struct SETTING_ITEM_DATA_STRUCT
        {
            /// <summary>
            /// The columnWidth of the struct.
            /// </summary>
            public short columnWidth;

            /// <summary>
            /// The hide of the struct.
            /// </summary>
            public short hide;

            /// <summary>
            /// Initializes a new instance of the SETTING_ITEM_DATA_STRUCT struct.
            /// </summary>
            /// <param name="dummy">The dummy to avoid the default constructor.</param>
            public SETTING_ITEM_DATA_STRUCT(bool dummy)
            {
                // A new column defaults to width 1 and hide 1, but both are overwritten wherever
                // this class builds entries.
                this.columnWidth = 1;
                this.hide = 1;
            }

            /// <summary>
            /// Initializes a new instance of the SETTING_ITEM_DATA_STRUCT struct.
            /// </summary>
            /// <param name="settingItemDataStruct">The SETTING_ITEM_DATA_STRUCT data.</param>
            public SETTING_ITEM_DATA_STRUCT(SETTING_ITEM_DATA_STRUCT settingItemDataStruct)
            {
                this = (SETTING_ITEM_DATA_STRUCT)settingItemDataStruct.MemberwiseClone();
            }
        }

        /// <summary>
        /// It holds the public structure for the DisplayDataRangeStruct.
        /// </summary>
        public struct DISPLAY_DATA_RANGE_STRUCT
        {
            /// <summary>
            /// The width of the struct.
            /// </summary>
            public short width;

            /// <summary>
            /// The height of the struct.
            /// </summary>
            public short height;

            /// <summary>
            /// The partsLibraryID of the struct.
            /// </summary>
            public short partsLibraryID;

            /// <summary>
            /// The dummy1Array of the struct.
            /// </summary>
            public short[] dummy1Array;

            /// <summary>
            /// The offLibraryLayerNo of the struct.
            /// </summary>
            public byte offLibraryLayerNo;

            /// <summary>
            /// The onLibraryLayerNo of the struct.
            /// </summary>
            public byte onLibraryLayerNo;

            /// <summary>
            /// Initializes a new instance of the DISPLAY_DATA_RANGE_STRUCT struct.
            /// </summary>
            /// <param name="dummy">The dummy to avoid the default constructor.</param>
            public DISPLAY_DATA_RANGE_STRUCT(bool dummy)
            {
                this.width = 0;
                this.height = 0;
                this.partsLibraryID = 0;
                // Two dummy shorts, written and read as four bytes.
                this.dummy1Array = new short[2];
                this.offLibraryLayerNo = 0;
                this.onLibraryLayerNo = 0;
            }

            /// <summary>
            /// Initializes a new instance of the DISPLAY_DATA_RANGE_STRUCT struct.
            /// </summary>
            /// <param name="displayDataRangeStruct">The DISPLAY_DATA_RANGE_STRUCT data.</param>
            public DISPLAY_DATA_RANGE_STRUCT(DISPLAY_DATA_RANGE_STRUCT displayDataRangeStruct)
            {
                this = (DISPLAY_DATA_RANGE_STRUCT)displayDataRangeStruct.MemberwiseClone();
                // A fresh array holding the two source values replaces the reference copied by
                // MemberwiseClone, so copies do not share it; the source must hold at least two
                // elements.
                this.dummy1Array = new short[] { displayDataRangeStruct.dummy1Array[0], displayDataRangeStruct.dummy1Array[1] };
            }
        }
        #endregion
    }
}

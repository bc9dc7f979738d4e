/*
 * Reads and writes a line-chart part as a fixed sequence of binary blocks. Each block lives in a
 * nested struct or class field and is streamed field by field through BinaryWriterEx and
 * BinaryReaderEx. WriteData and ReadData walk the blocks in the same order. The reads must keep
 * that order, because the DataType and DataTypeFlag bytes from the first primary block decide two
 * things later on: whether min/max values are floats or unsigned integers, and whether several
 * values are constants or device records. The label encodings enc and yEnc are chosen while
 * reading and reused when writing, and GetSize, the boundary and layer methods and
 * SetPartsLinkData all derive their results from the stored blocks.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Runtime.InteropServices;
using WindOINV3.Common;
using WindOINV3.Common.HelperClasses;
using System.IO;
using WindOINV3.ProjectDB;
using WindOINV3.RepManager;
using WindLDR.Globals;
using WindOINV3.CDC;
using WindOINV3.RepManager.RepresentationClasses;

namespace WindOINV4.VersionUpBase.PartObjects
{

    /// <summary>
    /// Line-chart part built on PDContact2SOBase; the base class writes and reads its own data
    /// first, then this class appends the chart blocks. Each protected Write/Read pair must stay
    /// byte-for-byte symmetric, because one extra or skipped field shifts every later block in the
    /// stream.
    /// </summary>
    public class LineChartSOBase : PDContact2SOBase
    {
        #region Variable Declarations

        #region Constants

        /// <summary>
        /// Values for PRIMARYDATA_RANGE1_STRUCT.TrendType, which is stored and serialized as a
        /// single byte.
        /// </summary>
        protected const byte TREND_TYPE_NORMAL_DS = 0;
        protected const byte TREND_TYPE_PEN_RECORDER_DS = 1;
        protected const byte TREND_TYPE_DEVICE_DISPLAY_DS = 2;

        #endregion Constants

        #region Private Field Members

        /// <summary>
        /// Encoding for the X-axis label text. It starts as Encoding.Default and ReadXAxisLabelData
        /// replaces it with one derived from the label's FontType. WriteXAxisLabelData writes with
        /// whatever is held here, so changing FontType after a read does not change the encoding
        /// until the next read.
        /// </summary>
        protected Encoding enc = Encoding.Default;

        /// <summary>
        /// Same role as enc for the Y-axis label text: set by ReadYAxisLabelData and used by
        /// WriteYAxisLabelData.
        /// </summary>
        protected Encoding yEnc = Encoding.Default;  
        #endregion Private Field Members

        #region Protected/Internal Member Variables

        /// <summary>
        /// Eight-byte header block holding the part ID, part number, current mode and revision;
        /// PartNo also feeds SetPartsLinkData, and CurrentMode is set by SetCurrentMode.
        /// </summary>
        protected LineChartSOBase.HEADERRANGE_STRUCT headerRangeStruct;
        /// <summary>
        /// Four-int action block; AdvancedDataPointer is also added directly into GetSize as a byte
        /// count.
        /// </summary>
        protected LineChartSOBase.ACTIONDATARANGE_STRUCT actionDataRangeStruct;
        /// <summary>
        /// First primary block. Its DataTypeFlag, DataType and PenNo bytes control the layout of
        /// the second primary block and of the scale blocks, so it must be filled before either of
        /// those is read or written.
        /// </summary>
        protected LineChartSOBase.PRIMARYDATA_RANGE1_STRUCT primaryDataRange1Struct;
        /// <summary>
        /// Device record serialized between the first and second primary blocks.
        /// </summary>
        protected WindLDR.Globals.DEVICE_STRUCT registerDeviceStruct;
        protected LineChartSOBase.PRIMARYDATA_RANGE2_STRUCT primaryDataRange2Struct;
        /// <summary>
        /// Three scroll device records, serialized after the chart points in the order usable,
        /// right, left, which differs from the declaration order here.
        /// </summary>
        protected WindLDR.Globals.DEVICE_STRUCT usableScrollDeviceStruct;
        protected WindLDR.Globals.DEVICE_STRUCT rightScrollDeviceStruct;
        protected WindLDR.Globals.DEVICE_STRUCT leftScrollDeviceStruct;
        /// <summary>
        /// Display block giving the part's width and height, which UpdateComponentBoundary uses,
        /// and the off/on library numbers passed to the layer data routines.
        /// </summary>
        protected LineChartSOBase.DISPLAYDATA_RANGE_STRUCT DisplayDataRangeStruct;
        /// <summary>
        /// Pen entries, eight bytes each on the stream. The writer indexes this list from 0 to
        /// PenNo - 1, so it must hold at least PenNo entries before WriteData runs. The reader
        /// appends PenNo entries to whatever the list already holds.
        /// </summary>
        protected List<LineChartSOBase.PENDATA_STRUCT> PenDataStructList;
        /// <summary>
        /// Advanced block: four option bytes followed by a max pair and a min pair, whose type
        /// follows the DataType bit test.
        /// </summary>
        protected LineChartSOBase.ADVANCEDATA_RANGE_STRUCT advancedDataRangeStruct;
        /// <summary>
        /// Device record written right after the advanced block's min/max values.
        /// </summary>
        protected WindLDR.Globals.DEVICE_STRUCT reportDeviceStruct;
        /// <summary>
        /// Axis scale blocks. SCALEDATA_STRUCT is a class, so these fields hold references, and
        /// changes made through any other reference to the same object are seen here.
        /// </summary>
        protected LineChartSOBase.SCALEDATA_STRUCT xAxisScaleDataStruct;
        protected LineChartSOBase.SCALEDATA_STRUCT yAxisScaleDataStruct;
        /// <summary>
        /// Axis label blocks. Each is a struct whose text is not kept in it but in xAxisLabelText
        /// or yAxisLabelText.
        /// </summary>
        protected LineChartSOBase.LABELDATA_STRUCT xAxisLabelDataStruct;
        protected LineChartSOBase.LABELDATA_STRUCT yAxisLabelDataStruct;
        protected PartObjectSOBase.LIBSCREENGROUPDATA_STRUCT libScreenGroupDataStruct;
        /// <summary>
        /// Font block written immediately after the X-axis label text.
        /// </summary>
        protected PDContact2SOBase.SCALEDATA2_STRUCT fontInfoXAxisStruct;
        /// <summary>
        /// Font block written immediately after the Y-axis label text, although its name carries no
        /// axis.
        /// </summary>
        protected PDContact2SOBase.SCALEDATA2_STRUCT fontInfoStruct;
        /// <summary>
        /// Date/time and cursor block, which is the last thing WriteData writes.
        /// </summary>
        protected LineChartSOBase.DATEANDTIMEDATA_STRUCT dateAndTimeDataStruct;
        /// <summary>
        /// Label strings serialized between each label block's TextID and its font block, using enc
        /// and yEnc respectively.
        /// </summary>
        protected string xAxisLabelText;
        protected string yAxisLabelText;

        #endregion Protected/Internal Member Variables

        #endregion Variable Declarations

        #region Public Properties

        /// <summary>
        /// Returns a copy of the X-axis label struct, because LABELDATA_STRUCT is a value type. C#
        /// does not allow assigning a property on that returned value, and changing a copy leaves
        /// the stored label unchanged.
        /// </summary>
        public LineChartSOBase.LABELDATA_STRUCT XAxisLabelDataStruct
        {
            get { return xAxisLabelDataStruct; }
        }

        #endregion Public Properties

        #region Constructors

        /// <summary>
        /// Starts the part with empty name and comment strings, so WriteData can serialize them
        /// before any ReadData, then builds every block with its constructor defaults.
        /// </summary>
        public LineChartSOBase()
        {
            m_sPartsName = string.Empty;
            m_sComment = string.Empty;
            InitializeStructures();
        }

        #endregion Constructors

        #region Private Methods

        /// <summary>
        /// Creates each block through its bool constructor rather than default(T). The default
        /// value of these structs leaves their arrays and nested class fields null, while the write
        /// methods index into them, e.g. PRIMARYDATA_RANGE1_STRUCT.Dummy[0] or the four-element
        /// DISP_PT_AND_SCROLL_SZ.Value. The shown constructors ignore the bool argument itself.
        /// </summary>
        private void InitializeStructures()
        {
            headerRangeStruct = new HEADERRANGE_STRUCT(true);
            actionDataRangeStruct = new ACTIONDATARANGE_STRUCT(true);
            primaryDataRange1Struct = new PRIMARYDATA_RANGE1_STRUCT(true);
            primaryDataRange2Struct = new PRIMARYDATA_RANGE2_STRUCT(true);
            registerDeviceStruct = new WindLDR.Globals.DEVICE_STRUCT(true);
            usableScrollDeviceStruct = new WindLDR.Globals.DEVICE_STRUCT(true);
            leftScrollDeviceStruct = new WindLDR.Globals.DEVICE_STRUCT(true);
            rightScrollDeviceStruct = new WindLDR.Globals.DEVICE_STRUCT(true);
            DisplayDataRangeStruct = new DISPLAYDATA_RANGE_STRUCT(true);
            // The pen list starts empty, so a new part writes correctly only while PenNo stays 0
            // or entries are added to match it.
            PenDataStructList = new List<PENDATA_STRUCT>();
            advancedDataRangeStruct = new ADVANCEDATA_RANGE_STRUCT(true);
            reportDeviceStruct = new WindLDR.Globals.DEVICE_STRUCT(true);
            xAxisScaleDataStruct = new SCALEDATA_STRUCT(true);
            yAxisScaleDataStruct = new SCALEDATA_STRUCT(true);
            xAxisLabelDataStruct = new LABELDATA_STRUCT(true);
            yAxisLabelDataStruct = new LABELDATA_STRUCT(true);
            libScreenGroupDataStruct = new LIBSCREENGROUPDATA_STRUCT();
            fontInfoStruct = new SCALEDATA2_STRUCT(true);
            dateAndTimeDataStruct = new DATEANDTIMEDATA_STRUCT(true);
            fontInfoXAxisStruct = new SCALEDATA2_STRUCT(true);
            // The layer data lists are set to empty lists so they are non-null before any layer
            // read or write.
            m_arrOffLayerData = new List<WindOINV3.RepManager.RepresentationClasses.LayerDataCDC.LAYERDATA_STRUCT>();
            m_arrOnLayerData = new List<WindOINV3.RepManager.RepresentationClasses.LayerDataCDC.LAYERDATA_STRUCT>();
            // Label strings start empty rather than null, so a part that was never read can still
            // write its labels.
            xAxisLabelText = string.Empty;
            yAxisLabelText = string.Empty;
        }

        #region Write Methods

        /// <summary>
        /// Writes the part in a fixed order: base data, trigger data, header, name and comment,
        /// action block, first primary block, register device, second primary block, display block
        /// with its layers, the advanced and axis blocks, and finally the date/time block. ReadData
        /// consumes the same sequence, so any reorder here needs the same reorder there.
        /// </summary>
        public override void WriteData(BinaryWriterEx bw)
        {
            // The base class writes its data first, and its length decides where every chart block
            // below starts in the stream.
            base.WriteData(bw);
            // Trigger data sits ahead of the header block, matching where ReadData calls
            // ReadTriggerData.
            this.WriteTriggerData(ref bw);
            this.WriteHeaderRangeData(bw);

            //Write Parts Name and Comment for OI4.0 NV4
            //for OI4.0 NV4 we need Part Name and Comment. Else get File Content InValid error.
            bw.WriteString(m_sPartsName);
            bw.WriteString(m_sComment);
            // The action block's pointer values are written as stored; nothing here recomputes
            // them from the bytes that actually follow.
            this.WriteActionDataRange(bw);
            this.WritePrimaryDataRange1Struct(bw);
            // The register device goes between the two primary blocks, in the same place
            // ReadPrimaryDataRangeStruct reads it.
            this.WriteDeviceData(ref bw, this.registerDeviceStruct);
            // Relies on WritePrimaryDataRange1Struct having just written DataTypeFlag and
            // DataType, since the reader uses those bytes to parse this block.
            this.WritePrimaryDataRange2Struct(bw);
            this.WriteDisplayDataRangeStruct(bw);
            this.WriteScaleDataRangeStruct(bw);
            this.WriteDateTimeCursorData(bw);
        }

        /// <summary>
        /// Writes the advanced block, then the report device, X-axis scale and label, and Y-axis
        /// scale and label. The float decision computed here is handed to both scale writers, so
        /// all three min/max areas written by this method use the same representation.
        /// </summary>
        protected virtual void WriteScaleDataRangeStruct(BinaryWriterEx bw)
        {
            bw.WriteByte(this.advancedDataRangeStruct.SetMaxMinRptBlink);
            bw.WriteByte(this.advancedDataRangeStruct.ResetAction);
            bw.WriteByte(this.advancedDataRangeStruct.BehaviorDisplay);
            bw.WriteByte(this.advancedDataRangeStruct.NoOfDisplayDateAndTime);
            // The float branch is taken only when positions 0, 2 and 3 of DataType all report set.
            // If, for example, positions 0 and 2 are set but 3 is clear, the values go out as
            // unsigned integers. Either branch writes four 4-byte values, 16 bytes, so only the
            // interpretation changes, not the length.
            bool isDataTypeFloatOrWordOrLongWord = BitOperations.GetBitAtPosition((ushort)this.primaryDataRange1Struct.DataType, 0);
            isDataTypeFloatOrWordOrLongWord &= BitOperations.GetBitAtPosition((ushort)this.primaryDataRange1Struct.DataType, 2);
            isDataTypeFloatOrWordOrLongWord &= BitOperations.GetBitAtPosition((ushort)this.primaryDataRange1Struct.DataType, 3);
            if (isDataTypeFloatOrWordOrLongWord == true)
            {   //Incase of Single Float, 32 bit
                bw.WriteFloat(this.advancedDataRangeStruct.MaxData.MaxUnionData.FloatMaxValue[0]);
                bw.WriteFloat(this.advancedDataRangeStruct.MaxData.MaxUnionData.FloatMaxValue[1]);
                bw.WriteFloat(this.advancedDataRangeStruct.MinData.MinUnionData.FloatMinValue[0]);
                bw.WriteFloat(this.advancedDataRangeStruct.MinData.MinUnionData.FloatMinValue[1]);
            }
            else
            {
                bw.WriteUInt(this.advancedDataRangeStruct.MaxData.MaxUnionData.NonFloatMaxVal[0]);
                bw.WriteUInt(this.advancedDataRangeStruct.MaxData.MaxUnionData.NonFloatMaxVal[1]);
                bw.WriteUInt(this.advancedDataRangeStruct.MinData.MinUnionData.NonFloatMinVal[0]);
                bw.WriteUInt(this.advancedDataRangeStruct.MinData.MinUnionData.NonFloatMinVal[1]);
            }

            // Report device follows the min/max values directly, ahead of both axis blocks.
            this.WriteDeviceData(ref bw, this.reportDeviceStruct);
            // X-axis scale and label come before the Y-axis pair; ReadScaleDataRangeStruct reads
            // them in this same order.
            this.WriteXAxisScaleData(bw, isDataTypeFloatOrWordOrLongWord);
            this.WriteXAxisLabelData(bw);
            this.WriteYAxisScaleData(bw, isDataTypeFloatOrWordOrLongWord);
            this.WriteYAxisLabelData(bw);
        }

        /// <summary>
        /// Writes the date/time block: 28 bytes of scalar fields (counting shorts as two bytes),
        /// then three device records and a trailing int. Totalbyte is written as stored and not
        /// recomputed from the bytes that follow; GetSize adds that stored value.
        /// </summary>
        protected virtual void WriteDateTimeCursorData(BinaryWriterEx bw)
        {
            bw.WriteShort((short)this.dateAndTimeDataStruct.Totalbyte); // Total byte
            bw.WriteByte((byte)this.dateAndTimeDataStruct.DisplayType); // DisplayType
            bw.WriteByte((byte)this.dateAndTimeDataStruct.DateFormat); // DateFormat
            bw.WriteByte((byte)this.dateAndTimeDataStruct.TimeFormat); // TimeFormat 
            bw.WriteByte((byte)this.dateAndTimeDataStruct.ShowDateAndTimeUnderCursor); // ShowDateAndTimeUnderCursor 
            bw.WriteShort((short)this.dateAndTimeDataStruct.Dummy1); // Dummy1
            bw.WriteShort((short)this.dateAndTimeDataStruct.Dummy2); // Dummy2 
            bw.WriteShort((short)this.dateAndTimeDataStruct.Dummy3); // Dummy3 
            bw.WriteByte((byte)this.dateAndTimeDataStruct.TextColor); // TextColor 
            bw.WriteByte((byte)this.dateAndTimeDataStruct.BGTextColor); // BGTextColor 
            bw.WriteByte((byte)this.dateAndTimeDataStruct.Dummy4); // Dummy4  
            bw.WriteByte((byte)this.dateAndTimeDataStruct.Size); // Size 
            bw.WriteByte((byte)this.dateAndTimeDataStruct.FontType); // FontType 
            bw.WriteByte((byte)this.dateAndTimeDataStruct.FontStyle);// Style 
            bw.WriteByte((byte)this.dateAndTimeDataStruct.HeightMagnify); // HeightMagnify 
            bw.WriteByte((byte)this.dateAndTimeDataStruct.WidthMagnify); // WidthMagnify 
            bw.WriteByte((byte)this.dateAndTimeDataStruct.Dummy5); // Dummy5 
            bw.WriteByte((byte)this.dateAndTimeDataStruct.Align); // Align 
            bw.WriteByte((byte)this.dateAndTimeDataStruct.Dummy6); // Dummy6 
            bw.WriteByte((byte)this.dateAndTimeDataStruct.Dummy7); // Dummy7 
            bw.WriteByte((byte)this.dateAndTimeDataStruct.CursorLineType); // CursorLineType 
            bw.WriteByte((byte)this.dateAndTimeDataStruct.CursorLineSize); // CursorLineSize 
            bw.WriteByte((byte)this.dateAndTimeDataStruct.CursorColor); // CursorColor 
            bw.WriteByte((byte)this.dateAndTimeDataStruct.StoreDataAndDateCheck); // StoreDataAndDateCheck 
            // The three devices go out in the order cursor position, data log, date and time, and
            // ReadDateTimeCursorData reads them back in that order.
            this.WriteDeviceData(ref bw, this.dateAndTimeDataStruct.CursorPositionControlDevice);
            this.WriteDeviceData(ref bw, this.dateAndTimeDataStruct.DataLogDataDevice);
            this.WriteDeviceData(ref bw, this.dateAndTimeDataStruct.DateAndTimeDevice);
            bw.WriteInt(this.dateAndTimeDataStruct.Dummy8); // Dummy8
        }

        /// <summary>
        /// Writes the Y-axis label block: 28 fixed bytes through TextID, then the label text, then
        /// the 24-byte font block held in fontInfoStruct. The text goes out with yEnc and with a
        /// font index looked up from the label's FontType, so FontType must be set before this
        /// runs.
        /// </summary>
        protected void WriteYAxisLabelData(BinaryWriterEx bw)
        {
            // TotalByte is written as stored and does not count the variable-length text that
            // follows.
            bw.WriteShort((short)this.yAxisLabelDataStruct.TotalByte);
            bw.WriteByte((byte)this.yAxisLabelDataStruct.DisplayPosition);
            bw.WriteByte((byte)this.yAxisLabelDataStruct.Justification);
            bw.WriteByte((byte)this.yAxisLabelDataStruct.ArrDummy[0]);
            bw.WriteByte((byte)this.yAxisLabelDataStruct.ArrDummy[1]);
            bw.WriteByte((byte)this.yAxisLabelDataStruct.ArrDummy[2]);
            bw.WriteByte((byte)this.yAxisLabelDataStruct.ArrDummy[3]);
            bw.WriteShort((short)this.yAxisLabelDataStruct.Dummy1);
            bw.WriteShort((short)this.yAxisLabelDataStruct.Dummy2);
            bw.WriteByte((byte)this.yAxisLabelDataStruct.LabelColor);
            bw.WriteByte((byte)this.yAxisLabelDataStruct.Dummy3);
            bw.WriteByte((byte)this.yAxisLabelDataStruct.Dummy4);
            bw.WriteByte((byte)this.yAxisLabelDataStruct.Size);
            bw.WriteByte((byte)this.yAxisLabelDataStruct.FontType);
            bw.WriteByte((byte)this.yAxisLabelDataStruct.Dummy5);
            bw.WriteByte((byte)this.yAxisLabelDataStruct.Dummy6);
            bw.WriteByte((byte)this.yAxisLabelDataStruct.Dummy7);
            bw.WriteByte((byte)this.yAxisLabelDataStruct.Dummy8);
            bw.WriteByte((byte)this.yAxisLabelDataStruct.Dummy9);
            bw.WriteByte((byte)this.yAxisLabelDataStruct.Rotation);
            bw.WriteByte((byte)this.yAxisLabelDataStruct.Dummy10);
            bw.WriteByte((byte)this.yAxisLabelDataStruct.SwitchLanguage);
            bw.WriteByte((byte)this.yAxisLabelDataStruct.Dummy11);
            // TextID is the last fixed field ahead of the text.
            bw.WriteShort((short)this.yAxisLabelDataStruct.TextID);
            //Fixed for OI4.1 OIV3 V5.1 support.
            //Added the AllowMultilingual as a part of fix.
            bw.WriteString(
                this.yAxisLabelText, yEnc,
                ConfigurationDataBase.Default.GetFontIndex(this.yAxisLabelDataStruct.FontType,
                eEntityType.E_LINECHART), false);
            // Font block for this label: two shorts, sixteen single bytes and a closing int, 24
            // bytes, starting right after the encoded text.
            bw.WriteShort((short)this.fontInfoStruct.Dummy1);
            bw.WriteShort((short)this.fontInfoStruct.Dummy2);
            bw.WriteByte((byte)this.fontInfoStruct.ColorId);
            bw.WriteByte((byte)this.fontInfoStruct.Dummy3);
            bw.WriteByte((byte)this.fontInfoStruct.Dummy4);
            bw.WriteByte((byte)this.fontInfoStruct.Size);
            bw.WriteByte((byte)this.fontInfoStruct.FontType);
            bw.WriteByte((byte)this.fontInfoStruct.Style);
            bw.WriteByte((byte)this.fontInfoStruct.HightMagnify);
            bw.WriteByte((byte)this.fontInfoStruct.WidthMagnify);
            bw.WriteByte((byte)this.fontInfoStruct.Dummy5);
            bw.WriteByte((byte)this.fontInfoStruct.AlignText);
            bw.WriteByte((byte)this.fontInfoStruct.Rotation);
            bw.WriteByte((byte)this.fontInfoStruct.Dummy6);
            bw.WriteByte((byte)this.fontInfoStruct.FloatingDigits);
            bw.WriteByte((byte)this.fontInfoStruct.Digits);
            bw.WriteByte((byte)this.fontInfoStruct.SuppressZeros);
            bw.WriteByte((byte)this.fontInfoStruct.Dummy7);
            bw.WriteInt((int)this.fontInfoStruct.Dummy8);
        }

        /// <summary>
        /// Writes one Y-axis scale block of 28 bytes: the TotalByte short, six setting bytes, the
        /// max and min pairs, and four grid bytes. bitForDataType picks floats or unsigned integers
        /// for the pairs; both take 16 bytes.
        /// </summary>
        protected void WriteYAxisScaleData(BinaryWriterEx bw, bool bitForDataType)
        {
            bw.WriteShort((short)this.yAxisScaleDataStruct.TotalByte); // Total Byte
            bw.WriteByte((byte)this.yAxisScaleDataStruct.DisplayScale); // DisplayScale
            bw.WriteByte((byte)this.yAxisScaleDataStruct.NoOfMajorDivision); // NoOfMajorDivision
            bw.WriteByte((byte)this.yAxisScaleDataStruct.NoOfSubDivision); // NoOfSubDivision
            bw.WriteByte((byte)this.yAxisScaleDataStruct.ScaleColor); // ScaleColor
            bw.WriteByte((byte)this.yAxisScaleDataStruct.TextSize); // TextSize
            bw.WriteByte((byte)this.yAxisScaleDataStruct.RevisionNo); // RevisionNo
            // Both max slots come before both min slots, so the order is max[0], max[1], min[0],
            // min[1]; the reader expects the same order.
            if (bitForDataType == true)
            {   //Incase of Single Float, 32 bit
                bw.WriteFloat(this.yAxisScaleDataStruct.MaxStruct.MaxUnionData.FloatMaxValue[0]);
                bw.WriteFloat(this.yAxisScaleDataStruct.MaxStruct.MaxUnionData.FloatMaxValue[1]);
                bw.WriteFloat(this.yAxisScaleDataStruct.MinStruct.MinUnionData.FloatMinValue[0]);
                bw.WriteFloat(this.yAxisScaleDataStruct.MinStruct.MinUnionData.FloatMinValue[1]);
            }
            else
            {
                bw.WriteUInt(this.yAxisScaleDataStruct.MaxStruct.MaxUnionData.NonFloatMaxVal[0]);
                bw.WriteUInt(this.yAxisScaleDataStruct.MaxStruct.MaxUnionData.NonFloatMaxVal[1]);
                bw.WriteUInt(this.yAxisScaleDataStruct.MinStruct.MinUnionData.NonFloatMinVal[0]);
                bw.WriteUInt(this.yAxisScaleDataStruct.MinStruct.MinUnionData.NonFloatMinVal[1]);
            }
            // Grid and label-count bytes close the block after the variable-type pairs.
            bw.WriteByte((byte)this.yAxisScaleDataStruct.GridType); // GridType
            bw.WriteByte((byte)this.yAxisScaleDataStruct.GridColor); // GridColor
            bw.WriteByte((byte)this.yAxisScaleDataStruct.NoOfLabel); // NoOfLabel
            bw.WriteByte((byte)this.yAxisScaleDataStruct.Dummy2); // Dummy2
        }

        /// <summary>
        /// X-axis counterpart of WriteYAxisLabelData, using enc and fontInfoXAxisStruct. Being
        /// virtual, it lets a subclass change the X-axis label layout on its own; the matching
        /// reader is ReadXAxisLabelData.
        /// </summary>
        protected virtual void WriteXAxisLabelData(BinaryWriterEx bw)
        {
            // Same 28-byte fixed layout as the Y-axis label, taken from xAxisLabelDataStruct.
            bw.WriteShort((short)this.xAxisLabelDataStruct.TotalByte);
            bw.WriteByte((byte)this.xAxisLabelDataStruct.DisplayPosition);
            bw.WriteByte((byte)this.xAxisLabelDataStruct.Justification);
            bw.WriteByte((byte)this.xAxisLabelDataStruct.ArrDummy[0]);
            bw.WriteByte((byte)this.xAxisLabelDataStruct.ArrDummy[1]);
            bw.WriteByte((byte)this.xAxisLabelDataStruct.ArrDummy[2]);
            bw.WriteByte((byte)this.xAxisLabelDataStruct.ArrDummy[3]);
            bw.WriteShort((short)this.xAxisLabelDataStruct.Dummy1);
            bw.WriteShort((short)this.xAxisLabelDataStruct.Dummy2);
            bw.WriteByte((byte)this.xAxisLabelDataStruct.LabelColor);
            bw.WriteByte((byte)this.xAxisLabelDataStruct.Dummy3);
            bw.WriteByte((byte)this.xAxisLabelDataStruct.Dummy4);
            bw.WriteByte((byte)this.xAxisLabelDataStruct.Size);
            bw.WriteByte((byte)this.xAxisLabelDataStruct.FontType);
            bw.WriteByte((byte)this.xAxisLabelDataStruct.Dummy5);
            bw.WriteByte((byte)this.xAxisLabelDataStruct.Dummy6);
            bw.WriteByte((byte)this.xAxisLabelDataStruct.Dummy7);
            bw.WriteByte((byte)this.xAxisLabelDataStruct.Dummy8);
            bw.WriteByte((byte)this.xAxisLabelDataStruct.Dummy9);
            bw.WriteByte((byte)this.xAxisLabelDataStruct.Rotation);
            bw.WriteByte((byte)this.xAxisLabelDataStruct.Dummy10);
            bw.WriteByte((byte)this.xAxisLabelDataStruct.SwitchLanguage);
            bw.WriteByte((byte)this.xAxisLabelDataStruct.Dummy11);
            bw.WriteShort((short)this.xAxisLabelDataStruct.TextID);
            //Fixed for OI4.1 OIV3 V5.1 support.
            //Added the AllowMultilingual as a part of fix.
            bw.WriteString(
                this.xAxisLabelText, enc,
                ConfigurationDataBase.Default.GetFontIndex(this.xAxisLabelDataStruct.FontType,
                eEntityType.E_LINECHART), false);

            // The font block follows the text immediately, so its position in the stream shifts
            // with the encoded text length.
            bw.WriteShort((short)this.fontInfoXAxisStruct.Dummy1);
            bw.WriteShort((short)this.fontInfoXAxisStruct.Dummy2);
            bw.WriteByte((byte)this.fontInfoXAxisStruct.ColorId);
            bw.WriteByte((byte)this.fontInfoXAxisStruct.Dummy3);
            bw.WriteByte((byte)this.fontInfoXAxisStruct.Dummy4);
            bw.WriteByte((byte)this.fontInfoXAxisStruct.Size);
            bw.WriteByte((byte)this.fontInfoXAxisStruct.FontType);
            bw.WriteByte((byte)this.fontInfoXAxisStruct.Style);
            bw.WriteByte((byte)this.fontInfoXAxisStruct.HightMagnify);
            bw.WriteByte((byte)this.fontInfoXAxisStruct.WidthMagnify);
            bw.WriteByte((byte)this.fontInfoXAxisStruct.Dummy5);
            bw.WriteByte((byte)this.fontInfoXAxisStruct.AlignText);
            bw.WriteByte((byte)this.fontInfoXAxisStruct.Rotation);
            bw.WriteByte((byte)this.fontInfoXAxisStruct.Dummy6);
            bw.WriteByte((byte)this.fontInfoXAxisStruct.FloatingDigits);
            bw.WriteByte((byte)this.fontInfoXAxisStruct.Digits);
            bw.WriteByte((byte)this.fontInfoXAxisStruct.SuppressZeros);
            bw.WriteByte((byte)this.fontInfoXAxisStruct.Dummy7);
            bw.WriteInt((int)this.fontInfoXAxisStruct.Dummy8);
        }

        /// <summary>
        /// X-axis counterpart of WriteYAxisScaleData with the same 28-byte layout; the caller
        /// passes the DataType test so the pairs match the advanced block.
        /// </summary>
        protected virtual void WriteXAxisScaleData(BinaryWriterEx bw, bool bitForDataType)
        {
            bw.WriteShort((short)this.xAxisScaleDataStruct.TotalByte); // Total Byte
            bw.WriteByte((byte)this.xAxisScaleDataStruct.DisplayScale); // DisplayScale
            bw.WriteByte((byte)this.xAxisScaleDataStruct.NoOfMajorDivision); // NoOfMajorDivision
            bw.WriteByte((byte)this.xAxisScaleDataStruct.NoOfSubDivision); // NoOfSubDivision
            bw.WriteByte((byte)this.xAxisScaleDataStruct.ScaleColor); // ScaleColor
            bw.WriteByte((byte)this.xAxisScaleDataStruct.TextSize); // TextSize
            bw.WriteByte((byte)this.xAxisScaleDataStruct.RevisionNo); // RevisionNo
            if (bitForDataType == true)
            {   //Incase of Single Float, 32 bit
                bw.WriteFloat(this.xAxisScaleDataStruct.MaxStruct.MaxUnionData.FloatMaxValue[0]);
                bw.WriteFloat(this.xAxisScaleDataStruct.MaxStruct.MaxUnionData.FloatMaxValue[1]);
                bw.WriteFloat(this.xAxisScaleDataStruct.MinStruct.MinUnionData.FloatMinValue[0]);
                bw.WriteFloat(this.xAxisScaleDataStruct.MinStruct.MinUnionData.FloatMinValue[1]);
            }
            else
            {
                bw.WriteUInt(this.xAxisScaleDataStruct.MaxStruct.MaxUnionData.NonFloatMaxVal[0]);
                bw.WriteUInt(this.xAxisScaleDataStruct.MaxStruct.MaxUnionData.NonFloatMaxVal[1]);
                bw.WriteUInt(this.xAxisScaleDataStruct.MinStruct.MinUnionData.NonFloatMinVal[0]);
                bw.WriteUInt(this.xAxisScaleDataStruct.MinStruct.MinUnionData.NonFloatMinVal[1]);
            }
            bw.WriteByte((byte)this.xAxisScaleDataStruct.GridType); // GridType
            bw.WriteByte((byte)this.xAxisScaleDataStruct.GridColor); // GridColor
            bw.WriteByte((byte)this.xAxisScaleDataStruct.NoOfLabel); // NoOfLabel
            bw.WriteByte((byte)this.xAxisScaleDataStruct.Dummy2); // Dummy2
        }

        /// <summary>
        /// Writes the 12-byte display block (five shorts and two library bytes), then the layer
        /// data, to which the two library numbers are passed.
        /// </summary>
        protected virtual void WriteDisplayDataRangeStruct(BinaryWriterEx bw)
        {
            bw.WriteShort((short)this.DisplayDataRangeStruct.Width);
            bw.WriteShort((short)this.DisplayDataRangeStruct.Height);
            bw.WriteShort((short)this.DisplayDataRangeStruct.PartsLibraryID);
            bw.WriteShort((short)this.DisplayDataRangeStruct.Dummy[0]);
            bw.WriteShort((short)this.DisplayDataRangeStruct.Dummy[1]);
            bw.WriteByte((byte)this.DisplayDataRangeStruct.OffLibraryNo);
            bw.WriteByte((byte)this.DisplayDataRangeStruct.OnLibraryNo);
            // The layer data is driven by OffLibraryNo and OnLibraryNo, so those two bytes must be
            // in the stream before it, and ReadLayerData receives them the same way.
            this.WriteLayerData(ref bw, DisplayDataRangeStruct.OffLibraryNo, DisplayDataRangeStruct.OnLibraryNo);
        }

        /// <summary>
        /// Writes the second primary block, whose shape depends on the first. Four fields each go
        /// out either as a device record or as constants, chosen by DataTypeFlag positions 4
        /// (scroll size), 3 (display point), 1 (maximum) and 0 (minimum). A constant takes 8 bytes,
        /// as four shorts or two 4-byte values, while a device takes whatever WriteDeviceData
        /// writes, so the block length varies with the flags.
        /// </summary>
        protected virtual void WritePrimaryDataRange2Struct(BinaryWriterEx bw)
        {
            // Same three-position DataType test as the scale writers; here it matters only for a
            // constant maximum or minimum.
            Boolean bitForDataType = BitOperations.GetBitAtPosition((ushort)this.primaryDataRange1Struct.DataType, 0);
            bitForDataType &= BitOperations.GetBitAtPosition((ushort)this.primaryDataRange1Struct.DataType, 2);
            bitForDataType &= BitOperations.GetBitAtPosition((ushort)this.primaryDataRange1Struct.DataType, 3);

            // Position 4 of DataTypeFlag chooses the scroll size form.
            if (BitOperations.GetBitAtPosition((ushort)this.primaryDataRange1Struct.DataTypeFlag,
                4) == true)
            {
                //Device is Selected for Scroll Size
                this.WriteDeviceData(ref bw, this.primaryDataRange2Struct.ScrollSize.DeviceInfo);
            }
            else
            {   //Constant mode is Selected for Scroll Size
                // Four shorts, 8 bytes, for a constant scroll size.
                bw.WriteShort((short)this.primaryDataRange2Struct.ScrollSize.Value[0]);
                bw.WriteShort((short)this.primaryDataRange2Struct.ScrollSize.Value[1]);
                bw.WriteShort((short)this.primaryDataRange2Struct.ScrollSize.Value[2]);
                bw.WriteShort((short)this.primaryDataRange2Struct.ScrollSize.Value[3]);
            }
            // Position 3 chooses the display point form, again a device record or four shorts.
            if (BitOperations.GetBitAtPosition((ushort)this.primaryDataRange1Struct.DataTypeFlag,
                3) == true)
            {
                //Device is Selected for Display Point
                this.WriteDeviceData(ref bw, this.primaryDataRange2Struct.DisplayPoint.DeviceInfo);
            }
            else
            {   //Constant mode is Selected for Display Point

                bw.WriteShort((short)this.primaryDataRange2Struct.DisplayPoint.Value[0]);
                bw.WriteShort((short)this.primaryDataRange2Struct.DisplayPoint.Value[1]);
                bw.WriteShort((short)this.primaryDataRange2Struct.DisplayPoint.Value[2]);
                bw.WriteShort((short)this.primaryDataRange2Struct.DisplayPoint.Value[3]);
            }
            // Position 1 set writes the device record whatever DataType holds. With it clear, the
            // float test decides between two floats and two unsigned integers.
            if (BitOperations.GetBitAtPosition((ushort)this.primaryDataRange1Struct.DataTypeFlag,
                1) == true)
            {
                //Device is Selected for Maximum Value
                this.WriteDeviceData(ref bw, this.primaryDataRange2Struct.MaximumStruct.MaxUnionData.MaxDeviceInfo);
            }
            else
            { //Constant mode is Selected for Maximum Value
                if (bitForDataType == true)
                {   //Incase of Single Float, 32 bit
                    bw.WriteFloat(this.primaryDataRange2Struct.MaximumStruct.MaxUnionData.FloatMaxValue[0]);
                    bw.WriteFloat(this.primaryDataRange2Struct.MaximumStruct.MaxUnionData.FloatMaxValue[1]);
                }
                else
                {
                    bw.WriteUInt(this.primaryDataRange2Struct.MaximumStruct.MaxUnionData.NonFloatMaxVal[0]);
                    bw.WriteUInt(this.primaryDataRange2Struct.MaximumStruct.MaxUnionData.NonFloatMaxVal[1]);
                }
            }

            // Position 0 chooses the minimum form, with the same float or integer split as the
            // maximum.
            if (BitOperations.GetBitAtPosition((ushort)this.primaryDataRange1Struct.DataTypeFlag,
                0) == true)
            {
                //Device is Selected for Minimum Value Mode
                this.WriteDeviceData(ref bw, this.primaryDataRange2Struct.MinimumStruct.MinUnionData.MinDeviceInfo);
            }
            else
            {   //Constant mode is Selected for Minimum Value
                if (bitForDataType == true)
                {   //Incase of Single Float, 32 bit
                    bw.WriteFloat(this.primaryDataRange2Struct.MinimumStruct.MinUnionData.FloatMinValue[0]);
                    bw.WriteFloat(this.primaryDataRange2Struct.MinimumStruct.MinUnionData.FloatMinValue[1]);
                }
                else
                {
                    bw.WriteUInt(this.primaryDataRange2Struct.MinimumStruct.MinUnionData.NonFloatMinVal[0]);
                    bw.WriteUInt(this.primaryDataRange2Struct.MinimumStruct.MinUnionData.NonFloatMinVal[1]);
                }
            }

            // Fixed tail of the block: four chart-point shorts, a dummy short, the scroll-enable
            // byte and the password group byte.
            bw.WriteShort((short)this.primaryDataRange2Struct.ChartPoint1X); // ChartPoint1X
            bw.WriteShort((short)this.primaryDataRange2Struct.ChartPoint1Y); // ChartPoint1Y
            bw.WriteShort((short)this.primaryDataRange2Struct.ChartPoint2X); // ChartPoint2X
            bw.WriteShort((short)this.primaryDataRange2Struct.ChartPoint2Y); // ChartPoint2Y
            bw.WriteShort((short)this.primaryDataRange2Struct.Dummy); // Dummy
            bw.WriteByte((byte)this.primaryDataRange2Struct.EnableScroll); // EnableScroll
            bw.WriteByte((byte)this.primaryDataRange2Struct.PasswordGroup); // PasswordGroup                                                               
            // The three scroll devices are written whatever EnableScroll holds.
            this.WriteDeviceData(ref bw, this.usableScrollDeviceStruct);
            this.WriteDeviceData(ref bw, this.rightScrollDeviceStruct);
            this.WriteDeviceData(ref bw, this.leftScrollDeviceStruct);
            // One 8-byte entry per pen: PenNo = 3 writes entries 0 to 2, 24 bytes, and PenNo = 0
            // writes none. The list must already hold PenNo entries, or the indexer throws
            // ArgumentOutOfRangeException.
            for (int index = 0; index < this.primaryDataRange1Struct.PenNo; index++)
            {
                // ChannelNo and Dummy bytes, the DeviceNo short, then four single bytes, the same
                // order ReadPrimaryDataRange2Struct uses.
                bw.WriteByte((byte)this.PenDataStructList[index].ChannelNo); // ChannelNo 
                bw.WriteByte((byte)this.PenDataStructList[index].Dummy); // Dummy 
                bw.WriteShort((short)this.PenDataStructList[index].DeviceNo); // DeviceNo 
                bw.WriteByte((byte)this.PenDataStructList[index].Dummy1); // Dummy1
                bw.WriteByte((byte)this.PenDataStructList[index].LineColor); // LineColor 
                bw.WriteByte((byte)this.PenDataStructList[index].LineType); // LineType 
                bw.WriteByte((byte)this.PenDataStructList[index].LineSize); // LineSize
            }
        }

        /// <summary>
        /// Writes the 8-byte first primary block; Dummy must hold at least two bytes.
        /// </summary>
        protected virtual void WritePrimaryDataRange1Struct(BinaryWriterEx bw)
        {
            bw.WriteByte((byte)this.primaryDataRange1Struct.Dummy[0]);
            bw.WriteByte((byte)this.primaryDataRange1Struct.Dummy[1]);
            // LayerFlg is the byte that UpdateLayerOrder and GetLayerOrder work on.
            bw.WriteByte((byte)this.primaryDataRange1Struct.LayerFlg);
            // DataTypeFlag and DataType are written here, ahead of the blocks whose layout they
            // select.
            bw.WriteByte((byte)this.primaryDataRange1Struct.DataTypeFlag);
            bw.WriteByte((byte)this.primaryDataRange1Struct.TrendType);
            // PenNo is one byte, so at most 255 pen entries follow in the second primary block.
            bw.WriteByte((byte)this.primaryDataRange1Struct.PenNo);
            bw.WriteByte((byte)this.primaryDataRange1Struct.DataType);
            bw.WriteByte((byte)this.primaryDataRange1Struct.PlateColor);
        }

        /// <summary>
        /// Writes the 16-byte action block of four ints.
        /// </summary>
        protected void WriteActionDataRange(BinaryWriterEx bw)
        {
            bw.WriteInt(this.actionDataRangeStruct.DisplayDataPointer);
            bw.WriteInt(this.actionDataRangeStruct.Dummy1);
            bw.WriteInt(this.actionDataRangeStruct.AdvancedDataPointer);
            bw.WriteInt(this.actionDataRangeStruct.Dummy2);
        }

        /// <summary>
        /// Writes the 8-byte header. With constructor defaults, HeaderSize is 8, matching the bytes
        /// written here.
        /// </summary>
        protected void WriteHeaderRangeData(BinaryWriterEx bw)
        {
            bw.WriteByte((byte)this.headerRangeStruct.HeaderSize);
            bw.WriteByte((byte)this.headerRangeStruct.PartID);
            bw.WriteShort((short)this.headerRangeStruct.PartNo);
            bw.WriteShort((short)this.headerRangeStruct.CurrentMode);
            bw.WriteShort((short)this.headerRangeStruct.RevisionNo);
        }

        #endregion Write Methods

        #region Read Methods

        /// <summary>
        /// Reads the part in the exact order WriteData wrote it. The base and trigger data come
        /// first, so this class's blocks start wherever those readers stop.
        /// </summary>
        public override void ReadData(BinaryReaderEx rw)
        {
            base.ReadData(rw);
            this.ReadTriggerData(ref rw);
            this.ReadHeaderRangeData(rw);
            // Name and comment use the single-argument ReadString, matching WriteData's
            // single-argument WriteString calls.
            m_sPartsName = rw.ReadString(); // Reading Parts Name
            m_sComment = rw.ReadString(); // Reading Parts Comment

            // The action block's pointers are read and kept, but nothing here uses them to seek;
            // reading continues from the current position.
            this.ReadActionDataRange(rw);

            // Must precede the display and scale reads, since ReadScaleDataRangeStruct reuses the
            // DataType read by the first primary block.
            this.ReadPrimaryDataRangeStruct(rw);
            this.ReadDisplayDataRangeStruct(rw);
            this.ReadScaleDataRangeStruct(rw);
            // Last block read by this class.
            this.ReadDateTimeCursorData(rw);
        }

        /// <summary>
        /// Groups the first primary block, the register device and the second primary block, in the
        /// order WriteData emits them.
        /// </summary>
        protected virtual void ReadPrimaryDataRangeStruct(BinaryReaderEx rw)
        {
            ReadPrimaryDataRange1Struct(rw);
            // The register device is read between the two primary blocks.
            this.registerDeviceStruct = this.ReadDeviceData(rw); //reading registerDeviceStruct 
            ReadPrimaryDataRange2Struct(rw);
        }

        /// <summary>
        /// Reads the date/time block in write order. Totalbyte is taken as stored and not used to
        /// skip or check the bytes that follow.
        /// </summary>
        protected virtual void ReadDateTimeCursorData(BinaryReaderEx rw)
        {
            this.dateAndTimeDataStruct.Totalbyte = rw.ReadShort();
            this.dateAndTimeDataStruct.DisplayType = rw.ReadByte();
            this.dateAndTimeDataStruct.DateFormat = rw.ReadByte();
            this.dateAndTimeDataStruct.TimeFormat = rw.ReadByte();
            this.dateAndTimeDataStruct.ShowDateAndTimeUnderCursor = rw.ReadByte();
            this.dateAndTimeDataStruct.Dummy1 = rw.ReadShort();

            this.dateAndTimeDataStruct.Dummy2 = rw.ReadShort();
            this.dateAndTimeDataStruct.Dummy3 = rw.ReadShort();
            this.dateAndTimeDataStruct.TextColor = rw.ReadByte();
            this.dateAndTimeDataStruct.BGTextColor = rw.ReadByte();
            this.dateAndTimeDataStruct.Dummy4 = rw.ReadByte();

            this.dateAndTimeDataStruct.Size = rw.ReadByte();
            this.dateAndTimeDataStruct.FontType = rw.ReadByte();
            this.dateAndTimeDataStruct.FontStyle = rw.ReadByte();
            this.dateAndTimeDataStruct.HeightMagnify = rw.ReadByte();
            this.dateAndTimeDataStruct.WidthMagnify = rw.ReadByte();

            this.dateAndTimeDataStruct.Dummy5 = rw.ReadByte();
            this.dateAndTimeDataStruct.Align = rw.ReadByte();
            this.dateAndTimeDataStruct.Dummy6 = rw.ReadByte();
            this.dateAndTimeDataStruct.Dummy7 = rw.ReadByte();
            this.dateAndTimeDataStruct.CursorLineType = rw.ReadByte();

            this.dateAndTimeDataStruct.CursorLineSize = rw.ReadByte();
            this.dateAndTimeDataStruct.CursorColor = rw.ReadByte();
            this.dateAndTimeDataStruct.StoreDataAndDateCheck = rw.ReadByte();

            // Devices are read in the order cursor position, data log, date and time, matching the
            // writer.
            this.dateAndTimeDataStruct.CursorPositionControlDevice = this.ReadDeviceData(rw); //reading CursorPositionControlDevice 
            this.dateAndTimeDataStruct.DataLogDataDevice = this.ReadDeviceData(rw); //reading DataLogDataDevice 
            this.dateAndTimeDataStruct.DateAndTimeDevice = this.ReadDeviceData(rw); //reading DateAndTimeDevice 

            // Closing int of the block.
            this.dateAndTimeDataStruct.Dummy8 = rw.ReadInt32();
        }

        /// <summary>
        /// Reads the advanced block and the axis blocks after it. The float choice is recomputed
        /// from the DataType already read by ReadPrimaryDataRange1Struct. Writer and reader agree
        /// on the min/max representation only because both test that same stored byte.
        /// </summary>
        protected virtual void ReadScaleDataRangeStruct(BinaryReaderEx rw)
        {
            advancedDataRangeStruct.SetMaxMinRptBlink = rw.ReadByte();
            advancedDataRangeStruct.ResetAction = rw.ReadByte();
            advancedDataRangeStruct.BehaviorDisplay = rw.ReadByte();
            advancedDataRangeStruct.NoOfDisplayDateAndTime = rw.ReadByte();
            // Same test as in WriteScaleDataRangeStruct: positions 0, 2 and 3 all set selects
            // ReadSingle, otherwise ReadUInt, four values either way.
            bool isDataTypeFloatOrWordOrLongWord = BitOperations.GetBitAtPosition(
                (ushort)this.primaryDataRange1Struct.DataType, 0);
            isDataTypeFloatOrWordOrLongWord &= BitOperations.GetBitAtPosition(
                (ushort)this.primaryDataRange1Struct.DataType, 2);
            isDataTypeFloatOrWordOrLongWord &= BitOperations.GetBitAtPosition(
                (ushort)this.primaryDataRange1Struct.DataType, 3);
            if (isDataTypeFloatOrWordOrLongWord == true)
            {   //Incase of Single Float, 32 bit
                advancedDataRangeStruct.MaxData.MaxUnionData.FloatMaxValue[0] = rw.ReadSingle();
                advancedDataRangeStruct.MaxData.MaxUnionData.FloatMaxValue[1] = rw.ReadSingle();
                advancedDataRangeStruct.MinData.MinUnionData.FloatMinValue[0] = rw.ReadSingle();
                advancedDataRangeStruct.MinData.MinUnionData.FloatMinValue[1] = rw.ReadSingle();
            }
            else
            {
                advancedDataRangeStruct.MaxData.MaxUnionData.NonFloatMaxVal[0] = rw.ReadUInt();
                advancedDataRangeStruct.MaxData.MaxUnionData.NonFloatMaxVal[1] = rw.ReadUInt();
                advancedDataRangeStruct.MinData.MinUnionData.NonFloatMinVal[0] = rw.ReadUInt();
                advancedDataRangeStruct.MinData.MinUnionData.NonFloatMinVal[1] = rw.ReadUInt();
            }

            // Report device, then X scale, X label, Y scale and Y label, matching the writer's
            // order.
            this.reportDeviceStruct = this.ReadDeviceData(rw); //reading reportDeviceStruct  
            this.ReadXAxisScaleData(rw, isDataTypeFloatOrWordOrLongWord);
            this.ReadXAxisLabelData(rw);
            this.ReadYAxisScaleData(rw, isDataTypeFloatOrWordOrLongWord);
            this.ReadYAxisLabelData(rw);
        }

        /// <summary>
        /// Reads the Y-axis label block. The encoding for the text is derived from the FontType
        /// byte just read, via GetFontIndex and Helper.GetEncodingNameByLanguage, and stored in
        /// yEnc so a later write uses it too.
        /// </summary>
        protected virtual void ReadYAxisLabelData(BinaryReaderEx rw)
        {
            // Reading yAxis Label Data Structures.
                this.yAxisLabelDataStruct.TotalByte = rw.ReadShort();
                this.yAxisLabelDataStruct.DisplayPosition = rw.ReadByte();
                this.yAxisLabelDataStruct.Justification = rw.ReadByte();
                this.yAxisLabelDataStruct.ArrDummy[0] = rw.ReadByte();
                this.yAxisLabelDataStruct.ArrDummy[1] = rw.ReadByte();
                this.yAxisLabelDataStruct.ArrDummy[2] = rw.ReadByte();
                this.yAxisLabelDataStruct.ArrDummy[3] = rw.ReadByte();
                this.yAxisLabelDataStruct.Dummy1 = rw.ReadShort();
                this.yAxisLabelDataStruct.Dummy2 = rw.ReadShort();
                this.yAxisLabelDataStruct.LabelColor = rw.ReadByte();
                this.yAxisLabelDataStruct.Dummy3 = rw.ReadByte();
                this.yAxisLabelDataStruct.Dummy4 = rw.ReadByte();
                this.yAxisLabelDataStruct.Size = rw.ReadByte();
                this.yAxisLabelDataStruct.FontType = rw.ReadByte();
                this.yAxisLabelDataStruct.Dummy5 = rw.ReadByte();
                this.yAxisLabelDataStruct.Dummy6 = rw.ReadByte();
                this.yAxisLabelDataStruct.Dummy7 = rw.ReadByte();
                this.yAxisLabelDataStruct.Dummy8 = rw.ReadByte();
                this.yAxisLabelDataStruct.Dummy9 = rw.ReadByte();
                this.yAxisLabelDataStruct.Rotation = rw.ReadByte();
                this.yAxisLabelDataStruct.Dummy10 = rw.ReadByte();
                this.yAxisLabelDataStruct.SwitchLanguage = rw.ReadByte();
                this.yAxisLabelDataStruct.Dummy11 = rw.ReadByte();
                // TextID is the last fixed field before the text.
                this.yAxisLabelDataStruct.TextID = rw.ReadShort();
                // FontType must already be read at this point, which is why the encoding is
                // resolved in the middle of the block rather than beforehand.
                Int32 encoding2 = ConfigurationDataBase.Default.GetFontIndex(this.yAxisLabelDataStruct.FontType, eEntityType.E_LINECHART);
                // Encoding.GetEncoding throws if the name it is given is not a known encoding,
                // which ends the whole ReadData at this point.
                yEnc = Encoding.GetEncoding(WindOINV3.CDC.Helper.GetEncodingNameByLanguage(encoding2));
                // The text's length on the stream depends on this encoding, so every later field
                // shifts with it.
                this.yAxisLabelText = rw.ReadString(yEnc); // Reading Label Text
                // Font block held in fontInfoStruct follows the text directly.
                this.fontInfoStruct.Dummy1 = rw.ReadShort();
                this.fontInfoStruct.Dummy2 = rw.ReadShort();
                this.fontInfoStruct.ColorId = rw.ReadByte();
                this.fontInfoStruct.Dummy3 = rw.ReadByte();
                this.fontInfoStruct.Dummy4 = rw.ReadByte();
                this.fontInfoStruct.Size = rw.ReadByte();
                this.fontInfoStruct.FontType = rw.ReadByte();
                this.fontInfoStruct.Style = rw.ReadByte();
                this.fontInfoStruct.HightMagnify = rw.ReadByte();
                this.fontInfoStruct.WidthMagnify = rw.ReadByte();
                this.fontInfoStruct.Dummy5 = rw.ReadByte();
                this.fontInfoStruct.AlignText = rw.ReadByte();
                this.fontInfoStruct.Rotation = rw.ReadByte();
                this.fontInfoStruct.Dummy6 = rw.ReadByte();
                this.fontInfoStruct.FloatingDigits = rw.ReadByte();
                this.fontInfoStruct.Digits = rw.ReadByte();
                this.fontInfoStruct.SuppressZeros = rw.ReadByte();
                this.fontInfoStruct.Dummy7 = rw.ReadByte();
                this.fontInfoStruct.Dummy8 = rw.ReadInt32();
        }

        /// <summary>
        /// Reads the 28-byte Y-axis scale block, taking the max and min pairs as floats or unsigned
        /// integers according to bitForDataType.
        /// </summary>
        protected virtual void ReadYAxisScaleData(BinaryReaderEx rw, bool bitForDataType)
        {
            this.yAxisScaleDataStruct.TotalByte = rw.ReadShort();
            this.yAxisScaleDataStruct.DisplayScale = rw.ReadByte();
            this.yAxisScaleDataStruct.NoOfMajorDivision = rw.ReadByte();
            this.yAxisScaleDataStruct.NoOfSubDivision = rw.ReadByte();
            this.yAxisScaleDataStruct.ScaleColor = rw.ReadByte();
            this.yAxisScaleDataStruct.TextSize = rw.ReadByte();
            this.yAxisScaleDataStruct.RevisionNo = rw.ReadByte();
            // Both max slots are read before both min slots, mirroring the writer.
            if (bitForDataType == true)
            {//Incase of Single Float, 32 bit
                this.yAxisScaleDataStruct.MaxStruct.MaxUnionData.FloatMaxValue[0] = rw.ReadSingle();
                this.yAxisScaleDataStruct.MaxStruct.MaxUnionData.FloatMaxValue[1] = rw.ReadSingle();
                this.yAxisScaleDataStruct.MinStruct.MinUnionData.FloatMinValue[0] = rw.ReadSingle();
                this.yAxisScaleDataStruct.MinStruct.MinUnionData.FloatMinValue[1] = rw.ReadSingle();
            }
            else
            {
                this.yAxisScaleDataStruct.MaxStruct.MaxUnionData.NonFloatMaxVal[0] = rw.ReadUInt();
                this.yAxisScaleDataStruct.MaxStruct.MaxUnionData.NonFloatMaxVal[1] = rw.ReadUInt();
                this.yAxisScaleDataStruct.MinStruct.MinUnionData.NonFloatMinVal[0] = rw.ReadUInt();
                this.yAxisScaleDataStruct.MinStruct.MinUnionData.NonFloatMinVal[1] = rw.ReadUInt();
            }
            this.yAxisScaleDataStruct.GridType = rw.ReadByte();
            this.yAxisScaleDataStruct.GridColor = rw.ReadByte();
            this.yAxisScaleDataStruct.NoOfLabel = rw.ReadByte();
            this.yAxisScaleDataStruct.Dummy2 = rw.ReadByte();
        }

        /// <summary>
        /// X-axis counterpart of ReadYAxisLabelData, storing its encoding in enc and its font data
        /// in fontInfoXAxisStruct.
        /// </summary>
        protected virtual void ReadXAxisLabelData(BinaryReaderEx rw)
        {
                this.xAxisLabelDataStruct.TotalByte = rw.ReadShort();
                this.xAxisLabelDataStruct.DisplayPosition = rw.ReadByte();
                this.xAxisLabelDataStruct.Justification = rw.ReadByte();
                this.xAxisLabelDataStruct.ArrDummy[0] = rw.ReadByte();
                this.xAxisLabelDataStruct.ArrDummy[1] = rw.ReadByte();
                this.xAxisLabelDataStruct.ArrDummy[2] = rw.ReadByte();
                this.xAxisLabelDataStruct.ArrDummy[3] = rw.ReadByte();
                this.xAxisLabelDataStruct.Dummy1 = rw.ReadShort();
                this.xAxisLabelDataStruct.Dummy2 = rw.ReadShort();
                this.xAxisLabelDataStruct.LabelColor = rw.ReadByte();
                this.xAxisLabelDataStruct.Dummy3 = rw.ReadByte();
                this.xAxisLabelDataStruct.Dummy4 = rw.ReadByte();
                this.xAxisLabelDataStruct.Size = rw.ReadByte();
                this.xAxisLabelDataStruct.FontType = rw.ReadByte();
                this.xAxisLabelDataStruct.Dummy5 = rw.ReadByte();
                this.xAxisLabelDataStruct.Dummy6 = rw.ReadByte();
                this.xAxisLabelDataStruct.Dummy7 = rw.ReadByte();
                this.xAxisLabelDataStruct.Dummy8 = rw.ReadByte();
                this.xAxisLabelDataStruct.Dummy9 = rw.ReadByte();
                this.xAxisLabelDataStruct.Rotation = rw.ReadByte();
                this.xAxisLabelDataStruct.Dummy10 = rw.ReadByte();
                this.xAxisLabelDataStruct.SwitchLanguage = rw.ReadByte();
                this.xAxisLabelDataStruct.Dummy11 = rw.ReadByte();
                // TextID closes the fixed part of the label before the encoding lookup.
                this.xAxisLabelDataStruct.TextID = rw.ReadShort();
                // Same FontType-to-encoding lookup as for the Y axis, applied to the X-axis
                // label's FontType.
                var encoding = ConfigurationDataBase.Default.GetFontIndex(this.xAxisLabelDataStruct.FontType, eEntityType.E_LINECHART);
                enc = Encoding.GetEncoding(WindOINV3.CDC.Helper.GetEncodingNameByLanguage(encoding));
                // Everything read after this shifts with the number of bytes ReadString consumes
                // for this encoding.
                this.xAxisLabelText = rw.ReadString(enc); // Reading Label Text
                this.fontInfoXAxisStruct.Dummy1 = rw.ReadShort();
                this.fontInfoXAxisStruct.Dummy2 = rw.ReadShort();
                this.fontInfoXAxisStruct.ColorId = rw.ReadByte();
                this.fontInfoXAxisStruct.Dummy3 = rw.ReadByte();
                this.fontInfoXAxisStruct.Dummy4 = rw.ReadByte();
                this.fontInfoXAxisStruct.Size = rw.ReadByte();
                this.fontInfoXAxisStruct.FontType = rw.ReadByte();
                this.fontInfoXAxisStruct.Style = rw.ReadByte();
                this.fontInfoXAxisStruct.HightMagnify = rw.ReadByte();
                this.fontInfoXAxisStruct.WidthMagnify = rw.ReadByte();
                this.fontInfoXAxisStruct.Dummy5 = rw.ReadByte();
                this.fontInfoXAxisStruct.AlignText = rw.ReadByte();
                this.fontInfoXAxisStruct.Rotation = rw.ReadByte();
                this.fontInfoXAxisStruct.Dummy6 = rw.ReadByte();
                this.fontInfoXAxisStruct.FloatingDigits = rw.ReadByte();
                this.fontInfoXAxisStruct.Digits = rw.ReadByte();
                this.fontInfoXAxisStruct.SuppressZeros = rw.ReadByte();
                this.fontInfoXAxisStruct.Dummy7 = rw.ReadByte();
                this.fontInfoXAxisStruct.Dummy8 = rw.ReadInt32();
        }

        /// <summary>
        /// X-axis counterpart of ReadYAxisScaleData, with the same 28-byte layout and the same
        /// float choice.
        /// </summary>
        protected virtual void ReadXAxisScaleData(BinaryReaderEx rw, bool bitForDataType)
        {
            this.xAxisScaleDataStruct.TotalByte = rw.ReadShort(); // total byte
            this.xAxisScaleDataStruct.DisplayScale = rw.ReadByte(); // display scale
            this.xAxisScaleDataStruct.NoOfMajorDivision = rw.ReadByte(); // No Of MajorDivision
            this.xAxisScaleDataStruct.NoOfSubDivision = rw.ReadByte(); // NoOfSubDivision  
            this.xAxisScaleDataStruct.ScaleColor = rw.ReadByte(); // ScaleColor
            this.xAxisScaleDataStruct.TextSize = rw.ReadByte(); // TextSize
            this.xAxisScaleDataStruct.RevisionNo = rw.ReadByte(); // RevisionNo
            if (bitForDataType == true)
            {//Incase of Single Float, 32 bit
                this.xAxisScaleDataStruct.MaxStruct.MaxUnionData.FloatMaxValue[0] = rw.ReadSingle();
                this.xAxisScaleDataStruct.MaxStruct.MaxUnionData.FloatMaxValue[1] = rw.ReadSingle();
                this.xAxisScaleDataStruct.MinStruct.MinUnionData.FloatMinValue[0] = rw.ReadSingle();
                this.xAxisScaleDataStruct.MinStruct.MinUnionData.FloatMinValue[1] = rw.ReadSingle();
            }
            else
            {
                this.xAxisScaleDataStruct.MaxStruct.MaxUnionData.NonFloatMaxVal[0] = rw.ReadUInt();
                this.xAxisScaleDataStruct.MaxStruct.MaxUnionData.NonFloatMaxVal[1] = rw.ReadUInt();
                this.xAxisScaleDataStruct.MinStruct.MinUnionData.NonFloatMinVal[0] = rw.ReadUInt();
                this.xAxisScaleDataStruct.MinStruct.MinUnionData.NonFloatMinVal[1] = rw.ReadUInt();
            }
            this.xAxisScaleDataStruct.GridType = rw.ReadByte();
            this.xAxisScaleDataStruct.GridColor = rw.ReadByte();
            this.xAxisScaleDataStruct.NoOfLabel = rw.ReadByte();
            this.xAxisScaleDataStruct.Dummy2 = rw.ReadByte();
        }

        /// <summary>
        /// Reads the 12-byte display block, then hands the two library numbers to ReadLayerData,
        /// which has to consume exactly what WriteLayerData produced for them.
        /// </summary>
        protected virtual void ReadDisplayDataRangeStruct(BinaryReaderEx rw)
        {
            this.DisplayDataRangeStruct.Width = rw.ReadShort();
            this.DisplayDataRangeStruct.Height = rw.ReadShort();
            this.DisplayDataRangeStruct.PartsLibraryID = rw.ReadShort();
            this.DisplayDataRangeStruct.Dummy[0] = rw.ReadShort();
            this.DisplayDataRangeStruct.Dummy[1] = rw.ReadShort();
            this.DisplayDataRangeStruct.OffLibraryNo = rw.ReadByte();
            this.DisplayDataRangeStruct.OnLibraryNo = rw.ReadByte();
            this.ReadLayerData(ref rw, DisplayDataRangeStruct.OffLibraryNo, DisplayDataRangeStruct.OnLibraryNo);
        }

        /// <summary>
        /// Reads the second primary block. For each of scroll size, display point, maximum and
        /// minimum, it chooses between a device record and constants using the DataTypeFlag bits
        /// already read. Only the form present in the stream is filled; the other form keeps its
        /// previous contents.
        /// </summary>
        protected virtual void ReadPrimaryDataRange2Struct(BinaryReaderEx rw)
        {
            // Float test used only for a constant maximum or minimum.
            bool bitForDataType = BitOperations.GetBitAtPosition((ushort)this.primaryDataRange1Struct.DataType, 0);
            bitForDataType &= BitOperations.GetBitAtPosition((ushort)this.primaryDataRange1Struct.DataType, 2);
            bitForDataType &= BitOperations.GetBitAtPosition((ushort)this.primaryDataRange1Struct.DataType, 3);

            // Position 4 set means a device record; clear means four shorts.
            if (BitOperations.GetBitAtPosition((ushort)this.primaryDataRange1Struct.DataTypeFlag,
                4) == true)
            {
                //Device is Selected for Scroll Size
                this.primaryDataRange2Struct.ScrollSize.DeviceInfo = this.ReadDeviceData(rw); //reading Device Info 
            }
            else
            {   //Constant mode is Selected 
                this.primaryDataRange2Struct.ScrollSize.Value[0] = rw.ReadShort();
                this.primaryDataRange2Struct.ScrollSize.Value[1] = rw.ReadShort();
                this.primaryDataRange2Struct.ScrollSize.Value[2] = rw.ReadShort();
                this.primaryDataRange2Struct.ScrollSize.Value[3] = rw.ReadShort();
            }
            // Position 3 decides the display point form in the same way.
            if (BitOperations.GetBitAtPosition((ushort)this.primaryDataRange1Struct.DataTypeFlag,
                3) == true)
            {
                //Device is Selected for Display Point
                this.primaryDataRange2Struct.DisplayPoint.DeviceInfo = this.ReadDeviceData(rw); //reading Device Info 

            }
            else
            {
                //Constant mode is Selected for Display Point
                this.primaryDataRange2Struct.DisplayPoint.Value[0] = rw.ReadShort();
                this.primaryDataRange2Struct.DisplayPoint.Value[1] = rw.ReadShort();
                this.primaryDataRange2Struct.DisplayPoint.Value[2] = rw.ReadShort();
                this.primaryDataRange2Struct.DisplayPoint.Value[3] = rw.ReadShort();
            }

            // Position 1 set reads a device record into MaxDeviceInfo; otherwise two floats or two
            // unsigned integers go into the matching array.
            if (BitOperations.GetBitAtPosition((ushort)this.primaryDataRange1Struct.DataTypeFlag,
                1) == true)
            {
                //Device is Selected for Maximum Value
                this.primaryDataRange2Struct.MaximumStruct.MaxUnionData.MaxDeviceInfo = this.ReadDeviceData(rw);
            }
            else
            {
                //Constant mode is Selected for Maximum Value
                if (bitForDataType == true)
                {
                    //Incase of Single Float, 32 bit
                    this.primaryDataRange2Struct.MaximumStruct.MaxUnionData.FloatMaxValue[0] = rw.ReadSingle();
                    this.primaryDataRange2Struct.MaximumStruct.MaxUnionData.FloatMaxValue[1] = rw.ReadSingle();
                }
                else
                {
                    this.primaryDataRange2Struct.MaximumStruct.MaxUnionData.NonFloatMaxVal[0] = rw.ReadUInt();
                    this.primaryDataRange2Struct.MaximumStruct.MaxUnionData.NonFloatMaxVal[1] = rw.ReadUInt();
                }
            }
            // Position 0 does the same for the minimum.
            if (BitOperations.GetBitAtPosition((ushort)this.primaryDataRange1Struct.DataTypeFlag,
                0) == true)
            {
                //Device is Selected for Minimum Value
                this.primaryDataRange2Struct.MinimumStruct.MinUnionData.MinDeviceInfo = this.ReadDeviceData(rw); //reading Device Info 
            }
            else
            {
                //Constant mode is Selected
                if (bitForDataType == true)
                {
                    //Incase of Single Float, 32 bit
                    this.primaryDataRange2Struct.MinimumStruct.MinUnionData.FloatMinValue[0] = rw.ReadSingle();
                    this.primaryDataRange2Struct.MinimumStruct.MinUnionData.FloatMinValue[1] = rw.ReadSingle();
                }
                else
                {
                    this.primaryDataRange2Struct.MinimumStruct.MinUnionData.NonFloatMinVal[0] = rw.ReadUInt();
                    this.primaryDataRange2Struct.MinimumStruct.MinUnionData.NonFloatMinVal[1] = rw.ReadUInt();
                }
            }
            // Fixed tail after the four variable fields, in the writer's order.
            this.primaryDataRange2Struct.ChartPoint1X = rw.ReadShort();
            this.primaryDataRange2Struct.ChartPoint1Y = rw.ReadShort();
            this.primaryDataRange2Struct.ChartPoint2X = rw.ReadShort();
            this.primaryDataRange2Struct.ChartPoint2Y = rw.ReadShort();
            this.primaryDataRange2Struct.Dummy = rw.ReadShort();
            this.primaryDataRange2Struct.EnableScroll = rw.ReadByte();
            this.primaryDataRange2Struct.PasswordGroup = (byte)rw.ReadByte();


            // Scroll devices in the order usable, right, left, matching the writer.
            this.usableScrollDeviceStruct = this.ReadDeviceData(rw);//reading UsableScrollDeviceStruct 
            this.rightScrollDeviceStruct = this.ReadDeviceData(rw);//reading RightScrollDeviceStruct 
            this.leftScrollDeviceStruct = this.ReadDeviceData(rw);//reading LeftScrollDeviceStruct 
            // One working PENDATA_STRUCT is reused. Because it is a struct, each Add stores a
            // copy, so later iterations do not alter entries already in the list.
            PENDATA_STRUCT penDataStruct = new PENDATA_STRUCT(true);
            // Reads PenNo entries of eight bytes each. For PenNo = 2 this reads 16 bytes and adds
            // two entries after any already in the list.
            for (int index = 0; index < this.primaryDataRange1Struct.PenNo; index++)
            {
                penDataStruct.ChannelNo = rw.ReadByte();
                penDataStruct.Dummy = rw.ReadByte();
                penDataStruct.DeviceNo = rw.ReadShort();
                penDataStruct.Dummy1 = rw.ReadByte();
                penDataStruct.LineColor = rw.ReadByte();
                penDataStruct.LineType = rw.ReadByte();
                penDataStruct.LineSize = rw.ReadByte();
                PenDataStructList.Add(penDataStruct);
            }
        }

        /// <summary>
        /// Reads the 8-byte first primary block, whose bytes steer the reads that follow.
        /// </summary>
        protected virtual void ReadPrimaryDataRange1Struct(BinaryReaderEx rw)
        {
            this.primaryDataRange1Struct.Dummy[0] = rw.ReadByte();
            this.primaryDataRange1Struct.Dummy[1] = rw.ReadByte();
            this.primaryDataRange1Struct.LayerFlg = rw.ReadByte();
            // DataTypeFlag read here drives the device-or-constant choices in
            // ReadPrimaryDataRange2Struct.
            this.primaryDataRange1Struct.DataTypeFlag = rw.ReadByte();
            this.primaryDataRange1Struct.TrendType = rw.ReadByte();
            // PenNo sets how many pen entries ReadPrimaryDataRange2Struct reads.
            this.primaryDataRange1Struct.PenNo = rw.ReadByte();
            // DataType selects float or integer min/max in both the second primary block and the
            // scale blocks.
            this.primaryDataRange1Struct.DataType = rw.ReadByte();
            this.primaryDataRange1Struct.PlateColor = rw.ReadByte();
        }

        /// <summary>
        /// Reads the four ints of the action block; AdvancedDataPointer later feeds GetSize.
        /// </summary>
        protected virtual void ReadActionDataRange(BinaryReaderEx rw)
        {
            this.actionDataRangeStruct.DisplayDataPointer = rw.ReadInt32();
            this.actionDataRangeStruct.Dummy1 = rw.ReadInt32();
            this.actionDataRangeStruct.AdvancedDataPointer = rw.ReadInt32();
            this.actionDataRangeStruct.Dummy2 = rw.ReadInt32();
        }

        /// <summary>
        /// Reads the 8-byte header. HeaderSize is taken as stored and not used to skip.
        /// </summary>
        protected void ReadHeaderRangeData(BinaryReaderEx rw)
        {
            this.headerRangeStruct.HeaderSize = rw.ReadByte();
            this.headerRangeStruct.PartID = rw.ReadByte();
            this.headerRangeStruct.PartNo = rw.ReadShort();
            this.headerRangeStruct.CurrentMode = rw.ReadShort();
            this.headerRangeStruct.RevisionNo = rw.ReadShort();
        }

        #endregion Read Methods

        #region Overridden Methods

        /// <summary>
        /// Sums the base size, the trigger size, AdvancedDataPointer as a byte count, four bytes
        /// for the advanced option bytes, three marshalled DEVICE_STRUCT sizes, and the stored
        /// TotalByte values of both scale blocks and the date/time block. Stored sizes are used as
        /// given, so a freshly built part, where all of them are 0, adds only the fixed terms.
        /// Example: AdvancedDataPointer 120, scale totals 28 each and Totalbyte 60 give 120 + 28 +
        /// 28 + 60 = 236 bytes from the stored terms.
        /// </summary>
        public override uint GetSize()
        {
            uint objectSize = 0;
            objectSize = (uint)(base.GetSize()
                                + GetTriggerObjectSize()
                                + this.actionDataRangeStruct.AdvancedDataPointer
                                + Marshal.SizeOf(typeof(byte)) // For advancedDataRangeStruct.SetMaxMinRptBlink
                                + Marshal.SizeOf(typeof(byte)) // For advancedDataRangeStruct.ResetAction
                                + Marshal.SizeOf(typeof(byte)) // For advancedDataRangeStruct.BehaviorDisplay
                                + Marshal.SizeOf(typeof(byte)) // For advancedDataRangeStruct.NoOfDisplayDateAndTime
                                + Marshal.SizeOf(typeof(DEVICE_STRUCT)) // For advancedDataRangeStruct.MaxData.MaxUnionData.MaxDeviceInfo
                                + Marshal.SizeOf(typeof(DEVICE_STRUCT)) // For advancedDataRangeStruct.MinData.MinUnionData.MinDeviceInfo
                                + Marshal.SizeOf(typeof(DEVICE_STRUCT)) // For reportDeviceStruct
                                + this.xAxisScaleDataStruct.TotalByte
                                + this.yAxisScaleDataStruct.TotalByte
                                + this.dateAndTimeDataStruct.Totalbyte);
            return (objectSize);
        }

        /// <summary>
        /// Fixed type string for this part.
        /// </summary>
        public override string GetEntityType()
        {
            return "LINECHART";
        }

        /// <summary>
        /// Sets the boundary to the inclusive rectangle the part covers, from its left-top point to
        /// left-top plus size minus one. With left-top (10, 20), Width 100 and Height 50, the end
        /// point is (109, 69); a width or height of 0 puts the end one before the start.
        /// </summary>
        public override void UpdateComponentBoundary()
        {
            this.componentBoundary.StartPoint = new System.Drawing.Point(m_ptLeftTop.X,
                m_ptLeftTop.Y);
            // Minus one makes the end point the last coordinate covered, not the first one past
            // it.
            this.componentBoundary.EndPoint = new System.Drawing.Point(m_ptLeftTop.X + this.DisplayDataRangeStruct.Width - 1,
                m_ptLeftTop.Y + this.DisplayDataRangeStruct.Height - 1);
        }

        /// <summary>
        /// Stores the layer order as the LayerFlg byte written in the first primary block. An enum
        /// value above 255 does not survive the byte cast intact.
        /// </summary>
        public override void UpdateLayerOrder(Enums.LayerOrderFrontBackBase layer)
        {
            this.primaryDataRange1Struct.LayerFlg = (byte)layer;
        }

        /// <summary>
        /// Casts LayerFlg back to the enum, so it returns whatever byte was last set or read.
        /// </summary>
        public override Enums.LayerOrderFrontBackBase GetLayerOrder()
        {
            return (Enums.LayerOrderFrontBackBase)this.primaryDataRange1Struct.LayerFlg;
        }

        /// <summary>
        /// Passes the base class a fixed 26, the same value HEADERRANGE_STRUCT puts in PartID,
        /// together with this part's PartNo and false.
        /// </summary>
        public override void SetPartsLinkData(ref PartsLinkDataSOBase partsLinkData, uint partsDataPtr)
        {
            base.SetPartsLinkData(ref partsLinkData, partsDataPtr,
                26, this.headerRangeStruct.PartNo, false);
        }

        /// <summary>
        /// Sets the header's CurrentMode, which the next WriteData emits.
        /// </summary>
        public override void SetCurrentMode(short currentMode)
        {
            this.headerRangeStruct.CurrentMode = currentMode;
        }

        #endregion Overridden Methods

        #endregion Private Methods

        #region Structures & Enums

        #region NV4 Structures

        #region HEADERRANGE_STRUCT

        /// <summary>
        /// Header block. Its two bytes and three shorts lay out sequentially with no padding, 8
        /// bytes.
        /// </summary>
        public struct HEADERRANGE_STRUCT
        {
            #region Member Variables

            private byte headerSize;
            private byte partID;
            private short partNo;
            private short currentMode;
            private short revisionNo;

            #endregion Member Variables

            #region Properties

            public byte HeaderSize
            {
                get { return headerSize; }
                set { headerSize = value; }
            }

            public byte PartID
            {
                get { return partID; }
                set { partID = value; }
            }

            public short PartNo
            {
                get { return partNo; }
                set { partNo = value; }
            }

            public short CurrentMode
            {
                get { return currentMode; }
                set { currentMode = value; }
            }

            public short RevisionNo
            {
                get { return revisionNo; }
                set { revisionNo = value; }
            }

            #endregion Properties
            #region Constructors

            public HEADERRANGE_STRUCT(bool dummy)
            {
                // C# requires every field to be assigned before the constructor can pass this to
                // Marshal.SizeOf, so headerSize gets a placeholder first.
                this.headerSize = 0;
                // PartID defaults to 26, the same value passed in SetPartsLinkData.
                this.partID = 26;
                this.partNo = 0;
                this.currentMode = 0;
                // RevisionNo defaults to 0x0A, i.e. 10.
                this.revisionNo = 0x0A;
                // Marshal.SizeOf boxes the struct and measures its unmanaged layout, 1 + 1 + 2 + 2
                // + 2 = 8, so HeaderSize defaults to 8, equal to what WriteHeaderRangeData emits.
                this.headerSize = (byte)Marshal.SizeOf(this);
            }

            #endregion Constructors
        }

        #endregion HEADERRANGE_STRUCT

        #region MIN_UNION_DATA

        /// <summary>
        /// Holds both number forms of a minimum plus a device alternative side by side, not
        /// overlapping; the serializers touch one of them, chosen by DataType and DataTypeFlag. As
        /// a class, it is shared by reference, and its elements can be set through the containing
        /// structs' properties.
        /// </summary>
        public class MIN_UNION_DATA
        {
            #region Member Variables

            private float[] floatMinValue;
            private uint[] nonFloatMinVal;
            /// <summary>
            /// Filled when the device form is selected for the minimum.
            /// </summary>
            public WindLDR.Globals.DEVICE_STRUCT MinDeviceInfo;

            #endregion Member Variables

            #region Properties

            public float[] FloatMinValue
            {
                get { return floatMinValue; }
                set { floatMinValue = value; }
            }

            public uint[] NonFloatMinVal
            {
                get { return nonFloatMinVal; }
                set { nonFloatMinVal = value; }
            }

            #endregion Properties
            #region Constructors

            /// <summary>
            /// Two-element arrays, matching the [0] and [1] slots the serializers use.
            /// </summary>
            public MIN_UNION_DATA(bool dummy)
            {
                this.floatMinValue = new float[2];
                this.nonFloatMinVal = new uint[2];
                this.MinDeviceInfo = new DEVICE_STRUCT(true);
            }

            #endregion Constructors
        }

        #endregion MIN_UNION_DATA

        #region MIN_STRUCT

        /// <summary>
        /// Wrapper holding the minimum data. Because it is a class, assignments through
        /// MinStruct.MinUnionData chains on struct fields reach the stored object.
        /// </summary>
        public class MIN_STRUCT
        {
            #region Member Variables

            private MIN_UNION_DATA minUnionData;

            #endregion Member Variables

            #region Properties

            public MIN_UNION_DATA MinUnionData
            {
                get { return minUnionData; }
                set { minUnionData = value; }
            }

            #endregion Properties
            #region Constructors

            public MIN_STRUCT(bool dummy)
            {
                this.minUnionData = new MIN_UNION_DATA(true);
            }

            #endregion Constructors
        }

        #endregion MIN_STRUCT


        #region DISP_PT_AND_SCROLL_SZ

        /// <summary>
        /// Holds either four constant shorts or a device record, for scroll size or display point;
        /// DataTypeFlag decides which one is serialized.
        /// </summary>
        public class DISP_PT_AND_SCROLL_SZ
        {
            #region Member Variables

            /// <summary>
            /// Four elements, since the serializers use indices 0 to 3.
            /// </summary>
            private short[] value;
            /// <summary>
            /// ReadPrimaryDataRange2Struct assigns this public field through the ScrollSize or
            /// DisplayPoint property, which works only because this type is a class.
            /// </summary>
            public WindLDR.Globals.DEVICE_STRUCT DeviceInfo;

            #endregion Private Member Variables

            #region Properties

            public short[] Value
            {
                get { return value; }
                set { this.value = value; }
            }

            #endregion Properties

            #region Constructors
            public DISP_PT_AND_SCROLL_SZ(bool dummy)
            {
                this.value = new short[4];
                this.DeviceInfo = new DEVICE_STRUCT(true);
            }

            #endregion Constructors
        }

        #endregion DISP_PT_AND_SCROLL_SZ

        #region MAX_UNION_DATA

        /// <summary>
        /// Maximum counterpart of MIN_UNION_DATA, with the same two-slot arrays and device
        /// alternative.
        /// </summary>
        public class MAX_UNION_DATA
        {
            #region Member Variables

            private float[] floatMaxValue;
            private uint[] nonFloatMaxVal;
            public WindLDR.Globals.DEVICE_STRUCT MaxDeviceInfo;

            #endregion Private Member Variables

            #region Properties

            public float[] FloatMaxValue
            {
                get { return floatMaxValue; }
                set { floatMaxValue = value; }
            }

            public uint[] NonFloatMaxVal
            {
                get { return nonFloatMaxVal; }
                set { nonFloatMaxVal = value; }
            }

            #endregion Properties

            #region Constructors

            /// <summary>
            /// Allocates both arrays and the device so the first read or write finds them non-null.
            /// </summary>
            public MAX_UNION_DATA(bool dummy)
            {
                this.floatMaxValue = new float[2];
                this.nonFloatMaxVal = new uint[2];
                this.MaxDeviceInfo = new DEVICE_STRUCT(true);
            }

            #endregion Constructors
        }

        #endregion MAX_UNION_DATA

        #region MAX_STRUCT

        /// <summary>
        /// Wrapper holding the maximum data by reference.
        /// </summary>
        public class MAX_STRUCT
        {
            #region Member Variables

            private MAX_UNION_DATA maxUnionData;

            #endregion Member Variables

            #region Properties

            public MAX_UNION_DATA MaxUnionData
            {
                get { return maxUnionData; }
                set { maxUnionData = value; }
            }

            #endregion Properties

            #region Constructors

            public MAX_STRUCT(bool dummy)
            {
                this.maxUnionData = new MAX_UNION_DATA(true);
            }

            #endregion Constructors
        }

        #endregion MAX_STRUCT

        #region ACTIONDATARANGE_STRUCT

        /// <summary>
        /// Four ints, 16 bytes. Besides serialization, only AdvancedDataPointer is used, as a byte
        /// count in GetSize.
        /// </summary>
        public struct ACTIONDATARANGE_STRUCT
        {
            #region Member Variables

            private int displayDataPointer;
            private int dummy1;
            private int advancedDataPointer;
            private int dummy2;

            #endregion Member Variables

            #region Properties

            public int DisplayDataPointer
            {
                get { return displayDataPointer; }
                set { displayDataPointer = value; }
            }

            public int Dummy1
            {
                get { return dummy1; }
                set { dummy1 = value; }
            }

            public int AdvancedDataPointer
            {
                get { return advancedDataPointer; }
                set { advancedDataPointer = value; }
            }

            public int Dummy2
            {
                get { return dummy2; }
                set { dummy2 = value; }
            }

            #endregion Properties

            #region Constructors

            /// <summary>
            /// All four start at 0, so GetSize adds nothing for the pointer until a read or a
            /// caller sets it.
            /// </summary>
            public ACTIONDATARANGE_STRUCT(bool dummy)
            {
                this.displayDataPointer = 0x00;
                this.dummy1 = 0x00;
                this.advancedDataPointer = 0x00;
                this.dummy2 = 0x00;
            }

            #endregion Constructors
        }

        #endregion ACTIONDATARANGE_STRUCT

        #region PRIMARYDATA_RANGE1_STRUCT

        /// <summary>
        /// First primary block of eight bytes; DataTypeFlag and DataType are public fields so the
        /// bit tests read them directly.
        /// </summary>
        public struct PRIMARYDATA_RANGE1_STRUCT
        {
            #region Member Variables

            /// <summary>
            /// Two-byte array written as two single bytes; it must hold at least two elements.
            /// </summary>
            private byte[] dummy;
            private byte layerFlg;
            /// <summary>
            /// Positions 0, 1, 3 and 4 select device or constant form for minimum, maximum, display
            /// point and scroll size respectively.
            /// </summary>
            public byte DataTypeFlag;
            private byte trendType;
            private byte penNo;
            /// <summary>
            /// Positions 0, 2 and 3 all set select float min/max values in every block of the part.
            /// </summary>
            public byte DataType;
            private byte plateColor;

            #endregion Member Variables

            #region Properties

            public byte[] Dummy
            {
                get { return dummy; }
                set { dummy = value; }
            }

            /// <summary>
            /// LayerOrder: LayerOrderFrontBackBase
            /// </summary>
            public byte LayerFlg
            {
                get { return layerFlg; }
                set { layerFlg = value; }
            }

            /// <summary>
            /// Trend Type=0 is CHART_NORMAL_DS, 1 is CHART_PENREC_DS
            /// 2 is DEV_DISP_DS
            /// </summary>
            public byte TrendType
            {
                get { return trendType; }
                set { trendType = value; }
            }

            /// <summary>
            /// PEN Number
            /// </summary>
            public byte PenNo
            {
                get { return penNo; }
                set { penNo = value; }
            }

            public byte PlateColor
            {
                get { return plateColor; }
                set { plateColor = value; }
            }

            #endregion Properties

            #region Constructors

            /// <summary>
            /// All bytes start at 0, so a new part has no pens, integer min/max values and constant
            /// forms for all four variable fields.
            /// </summary>
            public PRIMARYDATA_RANGE1_STRUCT(bool dummy)
            {
                this.dummy = new byte[2];
                this.layerFlg = 0x00;
                this.DataTypeFlag = 0x00;
                this.trendType = 0x00;
                this.penNo = 0x00;
                this.DataType = 0x00;
                this.plateColor = 0x00;
            }

            #endregion Constructors
        }

        #endregion PRIMARYDATA_RANGE1_STRUCT

        #region PRIMARYDATA_RANGE2_STRUCT

        /// <summary>
        /// Second primary block. Its four nested members are classes, so copying this struct copies
        /// only references, and both copies share the same scroll size, display point, maximum and
        /// minimum objects.
        /// </summary>
        public struct PRIMARYDATA_RANGE2_STRUCT
        {
            #region Member Variables

            private DISP_PT_AND_SCROLL_SZ scrollSize;
            private DISP_PT_AND_SCROLL_SZ displayPoint;
            private MAX_STRUCT maximumStruct;
            private MIN_STRUCT minimumStruct;

            private short chartPoint1X;
            private short chartPoint1Y;
            private short chartPoint2X;
            private short chartPoint2Y;
            private short dummy;

            public byte EnableScroll;
            private byte passwordGroup;

            #endregion Member Variables

            #region Properties

            public DISP_PT_AND_SCROLL_SZ ScrollSize
            {
                get { return scrollSize; }
                set { scrollSize = value; }
            }

            public DISP_PT_AND_SCROLL_SZ DisplayPoint
            {
                get { return displayPoint; }
                set { displayPoint = value; }
            }

            public MAX_STRUCT MaximumStruct
            {
                get { return maximumStruct; }
                set { maximumStruct = value; }
            }

            public MIN_STRUCT MinimumStruct
            {
                get { return minimumStruct; }
                set { minimumStruct = value; }
            }

            public short ChartPoint1X
            {
                get { return chartPoint1X; }
                set { chartPoint1X = value; }
            }

            public short ChartPoint1Y
            {
                get { return chartPoint1Y; }
                set { chartPoint1Y = value; }
            }

            public short ChartPoint2X
            {
                get { return chartPoint2X; }
                set { chartPoint2X = value; }
            }

            public short ChartPoint2Y
            {
                get { return chartPoint2Y; }
                set { chartPoint2Y = value; }
            }

            public short Dummy
            {
                get { return dummy; }
                set { dummy = value; }
            }

            public byte PasswordGroup
            {
                get { return passwordGroup; }
                set { passwordGroup = value; }
            }

            #endregion Properties

            #region Constructors

            /// <summary>
            /// Creates all four nested objects so the serializers can reach their arrays and
            /// devices.
            /// </summary>
            public PRIMARYDATA_RANGE2_STRUCT(bool dummy)
            {
                this.displayPoint = new DISP_PT_AND_SCROLL_SZ(true);
                this.scrollSize = new DISP_PT_AND_SCROLL_SZ(true);
                this.maximumStruct = new MAX_STRUCT(true);
                this.minimumStruct = new MIN_STRUCT(true);

                this.chartPoint1X = 0x00;
                this.chartPoint1Y = 0x00;
                this.chartPoint2X = 0x00;
                this.chartPoint2Y = 0x00;
                this.dummy = 0x00;

                this.EnableScroll = 0x00;
                this.passwordGroup = 0x00;
            }

            #endregion Constructors
        }

        #endregion PRIMARYDATA_RANGE2_STRUCT

        #region SMART_LINE_PRIMARYDATA_RANGE2_STRUCT

        /// <summary>
        /// Variant of PRIMARYDATA_RANGE2_STRUCT whose tail replaces the single password group byte
        /// with a dummy byte, a ushort password group display value and a two-byte array.
        /// </summary>
        public struct PRIMARYDATA_RANGE2_STRUCT_NEW
        {
            #region Member Variables

            private DISP_PT_AND_SCROLL_SZ scrollSize;
            private DISP_PT_AND_SCROLL_SZ displayPoint;
            private MAX_STRUCT maximumStruct;
            private MIN_STRUCT minimumStruct;

            private short chartPoint1X;
            private short chartPoint1Y;
            private short chartPoint2X;
            private short chartPoint2Y;
            private short dummy;

            public byte EnableScroll;
            private byte dummy1;
            private ushort passwordGroupDisplay;
            /// <summary>
            /// MarshalAs ByValArray with SizeConst 2 marshals the array inline as two bytes; the
            /// constructor allocates exactly two.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            private byte[] dummy2;

            #endregion Member Variables

            #region Properties

            public DISP_PT_AND_SCROLL_SZ ScrollSize
            {
                get { return scrollSize; }
                set { scrollSize = value; }
            }

            public DISP_PT_AND_SCROLL_SZ DisplayPoint
            {
                get { return displayPoint; }
                set { displayPoint = value; }
            }

            public MAX_STRUCT MaximumStruct
            {
                get { return maximumStruct; }
                set { maximumStruct = value; }
            }

            public MIN_STRUCT MinimumStruct
            {
                get { return minimumStruct; }
                set { minimumStruct = value; }
            }

            public short ChartPoint1X
            {
                get { return chartPoint1X; }
                set { chartPoint1X = value; }
            }

            public short ChartPoint1Y
            {
                get { return chartPoint1Y; }
                set { chartPoint1Y = value; }
            }

            public short ChartPoint2X
            {
                get { return chartPoint2X; }
                set { chartPoint2X = value; }
            }

            public short ChartPoint2Y
            {
                get { return chartPoint2Y; }
                set { chartPoint2Y = value; }
            }

            public short Dummy
            {
                get { return dummy; }
                set { dummy = value; }
            }
            public byte Dummy1
            {
                get { return dummy1; }
                set { dummy1 = value; }
            }
            public ushort PasswordGroupDisplay
            {
                get { return passwordGroupDisplay; }
                set { passwordGroupDisplay = value; }
            }
            public byte[] Dummy2
            {
                get { return dummy2; }
                set { dummy2 = value; }
            }

            #endregion Properties

            #region Constructors

            public PRIMARYDATA_RANGE2_STRUCT_NEW(bool dummy)
            {
                this.displayPoint = new DISP_PT_AND_SCROLL_SZ(true);
                this.scrollSize = new DISP_PT_AND_SCROLL_SZ(true);
                this.maximumStruct = new MAX_STRUCT(true);
                this.minimumStruct = new MIN_STRUCT(true);
                this.chartPoint1X = 0x00;
                this.chartPoint1Y = 0x00;
                this.chartPoint2X = 0x00;
                this.chartPoint2Y = 0x00;
                this.dummy = 0x00;
                this.EnableScroll = 0x00;
                this.dummy1 = 0x00;
                this.passwordGroupDisplay = 0x00;
                this.dummy2 = new byte[2];
            
            }

            #endregion Constructors
        }

        #endregion PRIMARYDATA_RANGE2_STRUCT

        #region DISPLAYDATA_RANGE_STRUCT

        /// <summary>
        /// Display block of five shorts and two bytes, 12 bytes on the stream; Width and Height
        /// also define the part's boundary.
        /// </summary>
        public struct DISPLAYDATA_RANGE_STRUCT
        {
            #region Member Variables

            private short width;
            private short height;
            private short partsLibraryID;
            /// <summary>
            /// Two-element array written as two shorts.
            /// </summary>
            private short[] dummy;
            private byte offLibraryNo;
            private byte onLibraryNo;
            #endregion
            #region Properties

            public short Width
            {
                get { return width; }
                set { width = value; }
            }

            public short Height
            {
                get { return height; }
                set { height = value; }
            }

            public short PartsLibraryID
            {
                get { return partsLibraryID; }
                set { partsLibraryID = value; }
            }

            public short[] Dummy
            {
                get { return dummy; }
                set { dummy = value; }
            }

            /// <summary>
            /// Library numbers handed to the layer data routines along with the stream.
            /// </summary>
            public byte OffLibraryNo
            {
                get { return offLibraryNo; }
                set { offLibraryNo = value; }
            }

            public byte OnLibraryNo
            {
                get { return onLibraryNo; }
                set { onLibraryNo = value; }
            }
            #endregion
            #region Constructors

            public DISPLAYDATA_RANGE_STRUCT(bool dummy)
            {
                this.width = 0x00;
                this.height = 0x00;
                this.partsLibraryID = 0x00;
                this.offLibraryNo = 0x00;
                this.onLibraryNo = 0x00;
                this.dummy = new short[2];
            }

            #endregion Constructors
        }

        #endregion DISPLAYDATA_RANGE_STRUCT

        #region ADVANCEDATA_RANGE_STRUCT

        /// <summary>
        /// Advanced block: four option bytes and max/min objects whose float or integer slots are
        /// serialized according to DataType.
        /// </summary>
        public struct ADVANCEDATA_RANGE_STRUCT
        {
            #region Variable Members

            /// <summary>
            /// Public field, read and written directly by the scale-range serializers.
            /// </summary>
            public byte SetMaxMinRptBlink;
            private byte resetAction;
            private byte behaviorDisplay;
            private byte noOfDisplayDateAndTime;
            private MAX_STRUCT maxData;
            private MIN_STRUCT minData;

            #endregion Variable Members

            #region Properties

            public byte ResetAction
            {
                get { return resetAction; }
                set { resetAction = value; }
            }

            public byte BehaviorDisplay
            {
                get { return behaviorDisplay; }
                set { behaviorDisplay = value; }
            }

            public byte NoOfDisplayDateAndTime
            {
                get { return noOfDisplayDateAndTime; }
                set { noOfDisplayDateAndTime = value; }
            }

            public MAX_STRUCT MaxData
            {
                get { return maxData; }
                set { maxData = value; }
            }

            public MIN_STRUCT MinData
            {
                get { return minData; }
                set { minData = value; }
            }

            #endregion Properties

            #region Constructors

            /// <summary>
            /// Creates the max and min objects so their arrays exist before the first read or
            /// write.
            /// </summary>
            public ADVANCEDATA_RANGE_STRUCT(bool dummy)
            {
                this.SetMaxMinRptBlink = 0x00;
                this.resetAction = 0x00;
                this.behaviorDisplay = 0x00;
                this.noOfDisplayDateAndTime = 0x00;
                this.maxData = new MAX_STRUCT(true);
                this.minData = new MIN_STRUCT(true);
            }

            #endregion Constructors
        }

        #endregion ADVANCEDATA_RANGE_STRUCT

        #region PENDATA_STRUCT

        /// <summary>
        /// One pen entry, serialized as eight bytes in the order ChannelNo, Dummy, DeviceNo,
        /// Dummy1, LineColor, LineType, LineSize.
        /// </summary>
        public struct PENDATA_STRUCT
        {
            #region Member Variables

            private byte channelNo;
            private byte dummy;
            private short deviceNo;
            private byte dummy1;
            private byte lineColor;
            private byte lineType;
            private byte lineSize;

            #endregion Member Variables

            #region Properties

            public byte ChannelNo
            {
                get { return channelNo; }
                set { channelNo = value; }
            }

            public short DeviceNo
            {
                get { return deviceNo; }
                set { deviceNo = value; }
            }

            public byte Dummy
            {
                get { return dummy; }
                set { dummy = value; }
            }

            public byte Dummy1
            {
                get { return dummy1; }
                set { dummy1 = value; }
            }

            public byte LineColor
            {
                get { return lineColor; }
                set { lineColor = value; }
            }

            public byte LineType
            {
                get { return lineType; }
                set { lineType = value; }
            }

            public byte LineSize
            {
                get { return lineSize; }
                set { lineSize = value; }
            }

            #endregion Properties

            #region Constructors

            /// <summary>
            /// Defaults set line type 1 and line size 1 and all other fields to 0.
            /// </summary>
            public PENDATA_STRUCT(bool dummy)
            {
                this.channelNo = 0x00;
                this.lineColor = 0x00;
                this.lineType = 0x01;
                this.lineSize = 0x01;
                this.deviceNo = 0x00;
                this.dummy = 0x00;
                this.dummy1 = 0x00;
            }

            #endregion Constructors
        }

        #endregion PENDATA_STRUCT

        #region SCALEDATA_STRUCT

        /// <summary>
        /// Scale block declared as a class rather than a struct, so the axis fields hold
        /// references. Its serialized length is 28 bytes whatever TotalByte holds.
        /// </summary>
        public class SCALEDATA_STRUCT
        {
            #region Variable Members

            private short totalByte;
            /// <summary>
            /// Public field, written and read directly as the second byte of the block.
            /// </summary>
            public byte DisplayScale;
            private byte noOfMajorDivision;
            private byte noOfSubDivision;
            private byte scaleColor;
            private byte textSize;
            private byte revisionNo;
            private MAX_STRUCT maxStruct;
            private MIN_STRUCT minStruct;
            private byte gridType;
            private byte gridColor;
            private byte noOfLabel;
            private byte dummy2;

            #endregion Variable Members

            #region Properties

            public short TotalByte
            {
                get { return totalByte; }
                set { totalByte = value; }
            }

            public byte NoOfMajorDivision
            {
                get { return noOfMajorDivision; }
                set { noOfMajorDivision = value; }
            }

            public byte NoOfSubDivision
            {
                get { return noOfSubDivision; }
                set { noOfSubDivision = value; }
            }

            public byte ScaleColor
            {
                get { return scaleColor; }
                set { scaleColor = value; }
            }

            public byte TextSize
            {
                get { return textSize; }
                set { textSize = value; }
            }

            public byte RevisionNo
            {
                get { return revisionNo; }
                set { revisionNo = value; }
            }

            public MAX_STRUCT MaxStruct
            {
                get { return maxStruct; }
                set { maxStruct = value; }
            }

            public MIN_STRUCT MinStruct
            {
                get { return minStruct; }
                set { minStruct = value; }
            }

            public byte GridType
            {
                get { return gridType; }
                set { gridType = value; }
            }

            public byte GridColor
            {
                get { return gridColor; }
                set { gridColor = value; }
            }

            public byte NoOfLabel
            {
                get { return noOfLabel; }
                set { noOfLabel = value; }
            }

            public byte Dummy2
            {
                get { return dummy2; }
                set { dummy2 = value; }
            }

            #endregion Properties

            #region Constructors
            /// <summary>
            /// Part that is never read writes these defaults unchanged, including one major and one
            /// sub division, text size 3, revision 1, grid type 1 and one label.
            /// </summary>
            public SCALEDATA_STRUCT(bool dummy)
            {
                this.totalByte = 0x00;
                this.DisplayScale = 0x00;
                this.noOfMajorDivision = 0x01;
                this.noOfSubDivision = 0x01;
                this.scaleColor = 0x00;
                this.textSize = 0x03;
                this.revisionNo = 0x01;
                this.maxStruct = new MAX_STRUCT(true);
                this.minStruct = new MIN_STRUCT(true);
                this.gridType = 0x01;
                this.gridColor = 0x00;
                this.noOfLabel = 0x01;
                this.dummy2 = 0x00;
            }

            #endregion Constructors
        }

        #endregion SCALEDATA_STRUCT

        #region LABELDATA_STRUCT

        /// <summary>
        /// Label block; the serialized fields through TextID take 28 bytes.
        /// </summary>
        public struct LABELDATA_STRUCT
        {
            #region Member Variables

            private short totalByte;
            public byte DisplayPosition;
            private byte justification;
            /// <summary>
            /// Four-element array written as four single bytes.
            /// </summary>
            private byte[] arrDummy;
            private short dummy1;
            private short dummy2;
            private byte labelColor;
            private byte dummy3;
            private byte dummy4;
            private byte size;
            private byte fontType;
            private byte dummy5;
            private byte dummy6;
            private byte dummy7;
            private byte dummy8;
            private byte dummy9;
            private byte rotation;
            private byte dummy10;
            private byte switchLanguage;
            private byte dummy11;
            private short textID;
            /// <summary>
            /// The serialized layout does not include this string; the text is carried in the
            /// part's xAxisLabelText and yAxisLabelText fields.
            /// </summary>
            private String labelString;

            #endregion Member Variables

            #region Properties

            public short TotalByte
            {
                get { return totalByte; }
                set { totalByte = value; }
            }

            public byte Justification
            {
                get { return justification; }
                set { justification = value; }
            }

            public byte[] ArrDummy
            {
                get { return arrDummy; }
                set { arrDummy = value; }
            }

            public short Dummy1
            {
                get { return dummy1; }
                set { dummy1 = value; }
            }

            public short Dummy2
            {
                get { return dummy2; }
                set { dummy2 = value; }
            }

            public byte LabelColor
            {
                get { return labelColor; }
                set { labelColor = value; }
            }

            public byte Dummy3
            {
                get { return dummy3; }
                set { dummy3 = value; }
            }

            public byte Dummy4
            {
                get { return dummy4; }
                set { dummy4 = value; }
            }

            public byte Size
            {
                get { return size; }
                set { size = value; }
            }

            public byte FontType
            {
                get { return fontType; }
                set { fontType = value; }
            }

            public byte Dummy5
            {
                get { return dummy5; }
                set { dummy5 = value; }
            }

            public byte Dummy6
            {
                get { return dummy6; }
                set { dummy6 = value; }
            }

            public byte Dummy7
            {
                get { return dummy7; }
                set { dummy7 = value; }
            }

            public byte Dummy8
            {
                get { return dummy8; }
                set { dummy8 = value; }
            }

            public byte Dummy9
            {
                get { return dummy9; }
                set { dummy9 = value; }
            }

            public byte Rotation
            {
                get { return rotation; }
                set { rotation = value; }
            }

            public byte Dummy10
            {
                get { return dummy10; }
                set { dummy10 = value; }
            }

            public byte SwitchLanguage
            {
                get { return switchLanguage; }
                set { switchLanguage = value; }
            }

            public byte Dummy11
            {
                get { return dummy11; }
                set { dummy11 = value; }
            }

            public short TextID
            {
                get { return textID; }
                set { textID = value; }
            }

            public String LabelString
            {
                get { return labelString; }
                set { labelString = value; }
            }

            #endregion Properties

            #region Constructors

            /// <summary>
            /// Defaults include several non-zero dummy bytes (0xF8 for Dummy3, and 1 for Dummy6,
            /// Dummy7 and Dummy9), which a never-read part writes unchanged.
            /// </summary>
            public LABELDATA_STRUCT(bool dummy)
            {
                this.totalByte = 0x00;
                this.DisplayPosition = 0x00;
                this.justification = 0x01;
                this.arrDummy = new byte[4];
                this.dummy1 = 0x00;
                this.dummy2 = 0x00;
                this.labelColor = 0x00;
                this.dummy3 = 0xF8;
                this.dummy4 = 0x00;
                this.size = 0x01;
                this.fontType = 0x01;
                this.dummy5 = 0x00;
                this.dummy6 = 0x01;
                this.dummy7 = 0x01;
                this.dummy8 = 0x00;
                this.dummy9 = 0x01;
                this.rotation = 0x00;
                this.dummy10 = 0x00;
                this.switchLanguage = 0x00;
                this.dummy11 = 0x00;
                this.textID = 0x01;
                this.labelString = String.Empty;
            }

            #endregion Constructors
        }

        #endregion LABELDATA_STRUCT

        #region DATEANDTIMEDATA_STRUCT

        /// <summary>
        /// Date/time and cursor block: 28 bytes of scalar fields, three device records and a
        /// trailing int.
        /// </summary>
        public struct DATEANDTIMEDATA_STRUCT
        {
            #region Member Variables

            private short totalByte;
            private byte displayType;
            public byte DateFormat;
            private byte timeFormat;
            private byte showDateAndTimeUnderCursor;
            private short dummy1;
            private short dummy2;
            private short dummy3;
            private byte textColor;
            private byte bgTextColor;
            private byte dummy4;
            private byte size;
            private byte fontType;
            private byte fontStyle;
            private byte heightMagnify;
            private byte widthMagnify;
            private byte dummy5;
            private byte align;
            private byte dummy6;
            private byte dummy7;
            private byte cursorLineType;
            private byte cursorLineSize;
            private byte cursorColor;
            public byte StoreDataAndDateCheck;
            /// <summary>
            /// Public device fields, assigned directly by ReadDateTimeCursorData; since the block
            /// is a struct field of the part, those assignments change the stored block.
            /// </summary>
            public WindLDR.Globals.DEVICE_STRUCT CursorPositionControlDevice;
            public WindLDR.Globals.DEVICE_STRUCT DataLogDataDevice;
            public WindLDR.Globals.DEVICE_STRUCT DateAndTimeDevice;
            private int dummy8;

            #endregion Member Variables

            #region Properties

            public short Totalbyte
            {
                get { return totalByte; }
                set { totalByte = value; }
            }

            public byte DisplayType
            {
                get { return displayType; }
                set { displayType = value; }
            }

            public byte TimeFormat
            {
                get { return timeFormat; }
                set { timeFormat = value; }
            }

            public byte ShowDateAndTimeUnderCursor
            {
                get { return showDateAndTimeUnderCursor; }
                set { showDateAndTimeUnderCursor = value; }
            }

            public short Dummy1
            {
                get { return dummy1; }
                set { dummy1 = value; }
            }

            public short Dummy2
            {
                get { return dummy2; }
                set { dummy2 = value; }
            }

            public short Dummy3
            {
                get { return dummy3; }
                set { dummy3 = value; }
            }

            public byte TextColor
            {
                get { return textColor; }
                set { textColor = value; }
            }

            public byte BGTextColor
            {
                get { return bgTextColor; }
                set { bgTextColor = value; }
            }

            public byte Dummy4
            {
                get { return dummy4; }
                set { dummy4 = value; }
            }

            public byte Size
            {
                get { return size; }
                set { size = value; }
            }

            public byte FontType
            {
                get { return fontType; }
                set { fontType = value; }
            }

            public byte FontStyle
            {
                get { return fontStyle; }
                set { fontStyle = value; }
            }

            public byte HeightMagnify
            {
                get { return heightMagnify; }
                set { heightMagnify = value; }
            }

            public byte WidthMagnify
            {
                get { return widthMagnify; }
                set { widthMagnify = value; }
            }

            public byte Dummy5
            {
                get { return dummy5; }
                set { dummy5 = value; }
            }

            public byte Align
            {
                get { return align; }
                set { align = value; }
            }

            public byte Dummy6
            {
                get { return dummy6; }
                set { dummy6 = value; }
            }

            public byte Dummy7
            {
                get { return dummy7; }
                set { dummy7 = value; }
            }

            public byte CursorLineType
            {
                get { return cursorLineType; }
                set { cursorLineType = value; }
            }

            public byte CursorLineSize
            {
                get { return cursorLineSize; }
                set { cursorLineSize = value; }
            }

            public byte CursorColor
            {
                get { return cursorColor; }
                set { cursorColor = value; }
            }

            public int Dummy8
            {
                get { return dummy8; }
                set { dummy8 = value; }
            }

            #endregion Properties

            #region Constructors

            /// <summary>
            /// If the block is never read, these defaults, including DateFormat 4, Align 0x11 and
            /// CursorColor 0x1E, are written unchanged.
            /// </summary>
            public DATEANDTIMEDATA_STRUCT(bool dummy)
            {
                this.totalByte = 0x00;
                this.displayType =0x00;
                this.DateFormat = 0x04;
                this.timeFormat = 0x01;
                this.showDateAndTimeUnderCursor = 0x00;
                this.dummy1 = 0x00;
                this.dummy2 = 0x00;
                this.dummy3 = 0x00;
                this.textColor = 0x00; 
                this.bgTextColor = 0x00;
                this.dummy4 = 0x00;
                this.size = 0x02;
                this.fontType = 0x01;
                this.fontStyle = 0x00;
                this.heightMagnify = 0x01;
                this.widthMagnify = 0x01;
                this.dummy5 = 0x00;
                this.align = 0x11;
                this.dummy6 = 0x00;
                this.dummy7 = 0x00;
                this.cursorLineType = 0x03;
                this.cursorLineSize = 0x01;
                this.cursorColor = 0x1E;
                this.StoreDataAndDateCheck = 0x00; 
                this.CursorPositionControlDevice = new DEVICE_STRUCT(true);
                this.DataLogDataDevice = new DEVICE_STRUCT(true);
                this.DateAndTimeDevice = new DEVICE_STRUCT(true);
                this.dummy8 = 0x00;
            }

            #endregion Constructors
        }

        #endregion DATEANDTIMEDATA_STRUCT

        #endregion NV4 Structures

        #region NV3 Structures
        #endregion NV3 Structures

        #endregion Structures & Enums
    }
}

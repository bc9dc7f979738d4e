/*
 * Holds the editable settings of a line chart part and hands out its device addresses to two
 * consumers. LineChartCDC owns one AxisDataCDC, which holds X and Y axis data. The Y side holds a
 * list of Y_SCALE_DATA_STRUCT, and each scale holds its PEN_CHANNEL_DATA_STRUCT channels. Each
 * copy constructor in this file builds its nested objects through their own copy constructors
 * rather than sharing references, and Clone relies on that. GetCrossReferenceInformation reads
 * device strings from the whole tree into one list, while ValidateDeviceAddress runs the same
 * strings through Helper.CheckAndRemoveDeviceAddress and writes each result back where it came
 * from; which pen devices take part depends on the chart type and on per-pen mode and trigger
 * settings.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using WindOINV3.CDC;

using WindOINV3.Common.CommonMemberClasses;

namespace WindOINV3.Common.CDC
{
    /// <summary>
    /// Extends PartCommonDataCDC with the chart type, cursor line style, date and time display
    /// flags, three chart-level device addresses and the axis tree. Because of [Serializable], any
    /// field added here must also be of a serializable type for runtime serialization to succeed,
    /// as the nested classes in this file are marked.
    /// </summary>
    [Serializable]
    public class LineChartCDC : PartCommonDataCDC
    {
        /// <summary>
        /// Selects which pen devices are collected and validated: E_DEVICE_DISPLAY uses the single
        /// pen device structure on YAxisData, and any other value uses the per-scale pen channels
        /// for cross reference.
        /// </summary>
        private eLineChartType lineChartType;
        private eCheckState restartChart;
        private eCheckState showDateAndTimeUnderCursor;
        private eCheckState isDataLogDataCheck;
        /// <summary>
        /// The three device strings start as string.Empty, not null, and ValidateDeviceAddress
        /// passes these fields themselves by ref, so a validation result replaces the field
        /// directly.
        /// </summary>
        private string cursorPositionControlDevice;
        private string dataLogDataDevice;
        private string dateAndTimeDevice;
        /// <summary>
        /// The default comes from Helper.GetDefaultLineChartCursorRelatedColor in the constructor.
        /// </summary>
        private Color cursorLineColor;
        private eLineStyle lineType;
        private eLineSize lineSize;
        private eCheckState isDateAndTimeCheck;
        /// <summary>
        /// Root of the axis settings. GetCrossReferenceInformation and ValidateDeviceAddress
        /// dereference it and its XAxisData and YAxisData without null checks, so it must stay
        /// non-null, also after the AxisData setter is used.
        /// </summary>
        private AxisDataCDC axisData;
        /// <summary>
        /// This field and cursorInfoCDC are two separate instances of the same type, and each is
        /// rebuilt separately in the copy constructor.
        /// </summary>
        private LineChartFontAndTimeDateCDC dateAndTimeDataInfoCDC;
        private LineChartFontAndTimeDateCDC cursorInfoCDC;
        private eCheckState showDateAndTimeStamp;

        /// <summary>
        /// Default state for a newly created chart: normal chart type, restart unchecked, date and
        /// time stamp and under-cursor date shown, dotted 1-dot cursor line, empty device strings,
        /// and fresh axis and font objects.
        /// </summary>
        public LineChartCDC()
        {
            // The part name is whatever text the multi-language resource returns for the
            // "LineChart" key at the moment the chart is constructed.
            this.PartName = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("LineChart");
            this.EntityType = eEntityType.E_LINECHART;
            this.restartChart = eCheckState.E_UNCHECKED;
            this.lineChartType = eLineChartType.E_NORMAL;
            this.showDateAndTimeStamp = eCheckState.E_CHECKED;
            this.dateAndTimeDataInfoCDC = new LineChartFontAndTimeDateCDC();
            this.cursorInfoCDC = new LineChartFontAndTimeDateCDC();
            this.lineType = eLineStyle.E_DOTTED;
            this.lineSize = eLineSize.E_1DOT;
            this.cursorPositionControlDevice = string.Empty;
            this.dataLogDataDevice = string.Empty;
            this.dateAndTimeDevice = string.Empty;
            this.cursorLineColor = Helper.GetDefaultLineChartCursorRelatedColor();
            this.showDateAndTimeUnderCursor = eCheckState.E_CHECKED;
            this.isDataLogDataCheck = eCheckState.E_UNCHECKED;
            this.isDateAndTimeCheck = eCheckState.E_UNCHECKED;
            this.axisData = new AxisDataCDC();
            this.FontType = 2;
        }

        /// <summary>
        /// Copy constructor behind Clone. The base constructor copies inherited state first. Enums,
        /// the Color struct and immutable strings are then assigned directly, while the axis tree
        /// and both font and date objects are rebuilt, so the copy gets its own AxisDataCDC and
        /// LineChartFontAndTimeDateCDC instances.
        /// </summary>
        public LineChartCDC(LineChartCDC objLineChartCDC) : base(objLineChartCDC)
        {
            this.restartChart = objLineChartCDC.restartChart;
            this.lineChartType = objLineChartCDC.lineChartType;
            this.showDateAndTimeStamp = objLineChartCDC.showDateAndTimeStamp;
            this.dateAndTimeDataInfoCDC = new LineChartFontAndTimeDateCDC(objLineChartCDC.dateAndTimeDataInfoCDC);
            this.cursorInfoCDC = new LineChartFontAndTimeDateCDC(objLineChartCDC.cursorInfoCDC);
            this.lineType = objLineChartCDC.lineType;
            this.lineSize = objLineChartCDC.lineSize;
            this.cursorPositionControlDevice = objLineChartCDC.cursorPositionControlDevice;
            this.dataLogDataDevice = objLineChartCDC.dataLogDataDevice;
            this.dateAndTimeDevice = objLineChartCDC.dateAndTimeDevice;
            // DataType and FontType are inherited members assigned again here after
            // base(objLineChartCDC). Without these lines they would keep whatever the base
            // constructor gives them.
            this.DataType = objLineChartCDC.DataType;
            this.cursorLineColor = objLineChartCDC.cursorLineColor;
            this.showDateAndTimeUnderCursor = objLineChartCDC.showDateAndTimeUnderCursor;
            this.isDataLogDataCheck = objLineChartCDC.isDataLogDataCheck;
            this.isDateAndTimeCheck = objLineChartCDC.isDateAndTimeCheck;
            this.FontType = objLineChartCDC.FontType;
            this.axisData = new AxisDataCDC(objLineChartCDC.axisData);
        }

        #region property
        public eLineChartType LineChartType
        {
            get { return this.lineChartType; }
            set { this.lineChartType = value; }
        }

        public eCheckState RestartChart
        {
            get { return this.restartChart; }
            set { this.restartChart = value; }
        }

        public eCheckState ShowDateAndTimeUnderCursor
        {
            get { return this.showDateAndTimeUnderCursor; }
            set { this.showDateAndTimeUnderCursor = value; }
        }

        /// <summary>
        /// Each device-address property in this file carries WNVDeviceAttribute("Support Device").
        /// Keep it on any new device property so it is marked the same way as the others.
        /// </summary>
        [GartaVan.NV4Device.WNVDeviceAttribute("Support Device")]
        public string CursorPositionControlDevice
        {
            get { return this.cursorPositionControlDevice; }
            set { this.cursorPositionControlDevice = value; }
        }

        [GartaVan.NV4Device.WNVDeviceAttribute("Support Device")]
        public string DataLogDataDevice
        {
            get { return this.dataLogDataDevice; }
            set { this.dataLogDataDevice = value; }
        }
        [GartaVan.NV4Device.WNVDeviceAttribute("Support Device")]
        public string DateAndTimeDevice
        {
            get { return this.dateAndTimeDevice; }
            set { this.dateAndTimeDevice = value; }
        }

        public Color CursorLineColor
        {
            get { return this.cursorLineColor; }
            set { this.cursorLineColor = value; }
        }

        public eLineStyle LineType
        {
            get { return this.lineType; }
            set { this.lineType = value; }
        }

        public eLineSize LineSize
        {
            get { return this.lineSize; }
            set { this.lineSize = value; }
        }

        public eCheckState IsDataLogDataCheck
        {
            get { return this.isDataLogDataCheck; }
            set { this.isDataLogDataCheck = value; }
        }
        public eCheckState IsDateAndTimeCheck
        {
            get { return this.isDateAndTimeCheck; }
            set { this.isDateAndTimeCheck = value; }
        }

        /// <summary>
        /// The setter stores the given reference, not a copy, so a shared instance passed here will
        /// also see later edits made by ValidateDeviceAddress. It must not be set to null (see the
        /// field).
        /// </summary>
        public AxisDataCDC AxisData
        {
            get { return this.axisData; }
            set { this.axisData = value; }
        }
        public LineChartFontAndTimeDateCDC DateAndTimeDataInfoCDC
        {
            get { return this.dateAndTimeDataInfoCDC; }
            set { this.dateAndTimeDataInfoCDC = value; }
        }
        public LineChartFontAndTimeDateCDC CursorInfoCDC
        {
            get { return this.cursorInfoCDC; }
            set { this.cursorInfoCDC = value; }
        }
        public eCheckState ShowDateAndTimeStamp
        {
            get { return this.showDateAndTimeStamp; }
            set { this.showDateAndTimeStamp = value; }
        }

        #endregion

        /// <summary>
        /// Returns a new LineChartCDC built by the copy constructor, typed as object, so callers
        /// must cast it back.
        /// </summary>
        public override object Clone()
        {
            return new LineChartCDC(this);
        }

        /// <summary>
        /// Appends this chart's devices, in a fixed order, to the list the base class returns:
        /// fifteen chart-level and X-axis devices, then the Max and Min devices of each Y scale
        /// followed by that scale's pen devices. Entries are added as they are, so unset devices
        /// show up as empty strings and repeated addresses are not merged.
        /// </summary>
        public override List<string> GetCrossReferenceInformation()
        {
            List<string> lstDeviceAddress = new List<string>();
            // The appends below go into the list returned by the base call.
            lstDeviceAddress = base.GetCrossReferenceInformation();
            lstDeviceAddress.Add(this.axisData.XAxisData.DisplayPointDevice);
            lstDeviceAddress.Add(this.axisData.XAxisData.ScrollSizeDevice);
            lstDeviceAddress.Add(this.DateAndTimeDevice);
            lstDeviceAddress.Add(this.CursorPositionControlDevice);
            lstDeviceAddress.Add(this.DataLogDataDevice);
            lstDeviceAddress.Add(this.axisData.XAxisData.RightScrollDevice);
            lstDeviceAddress.Add(this.axisData.XAxisData.LeftScrollDevice);
            lstDeviceAddress.Add(this.axisData.XAxisData.ControlDisplayDevice);
            lstDeviceAddress.Add(this.axisData.XAxisData.ScrollNumberDevice);
            lstDeviceAddress.Add(this.axisData.XAxisData.DisplayFromSpecifiedDateDevice);
            lstDeviceAddress.Add(this.axisData.XAxisData.StartDateDevice);
            lstDeviceAddress.Add(this.axisData.XAxisData.DisplayPeriodDevice);
            lstDeviceAddress.Add(this.axisData.XAxisData.EndDateDevice);
            lstDeviceAddress.Add(this.axisData.XAxisData.DisplayDataAtCenterDevice);
            lstDeviceAddress.Add(this.axisData.XAxisData.DateTimeAtCenterDevice);

            // With no Y scales the loop body never runs, so no Max, Min or pen devices are added,
            // even in device display mode.
            foreach (var yScaleInfo in this.axisData.YAxisData.LstYScaleData)
            {
                lstDeviceAddress.Add(yScaleInfo.MaxDevice);
                lstDeviceAddress.Add(yScaleInfo.MinDevice);
                // Device display mode reads the one pen device structure on YAxisData, not the
                // scale's channels. Because this sits inside the scale loop, its devices are
                // appended once per scale; for example, three scales add ReferenceDevice three
                // times.
                if (eLineChartType.E_DEVICE_DISPLAY == this.lineChartType)
                {
                    lstDeviceAddress.Add(this.axisData.YAxisData.PenDeviceDataStruct.ReferenceDevice);

                    // The line type, size and colour devices are listed only when their mode is
                    // E_DEVICE_MINMAX; any other mode leaves that device string out of the list.
                    if (this.axisData.YAxisData.PenDeviceDataStruct.LineTypeValue == eMinMaxMode.E_DEVICE_MINMAX)
                        lstDeviceAddress.Add(this.axisData.YAxisData.PenDeviceDataStruct.LineTypeDevice);
                    if (this.axisData.YAxisData.PenDeviceDataStruct.LineSizeValue == eMinMaxMode.E_DEVICE_MINMAX)
                        lstDeviceAddress.Add(this.axisData.YAxisData.PenDeviceDataStruct.LineSizeDevice);
                    if (this.axisData.YAxisData.PenDeviceDataStruct.LineColorValue == eMinMaxMode.E_DEVICE_MINMAX)
                        lstDeviceAddress.Add(this.axisData.YAxisData.PenDeviceDataStruct.LineColorDevice);
                }
                else
                {
                    // In other chart types only channels whose TriggerType is WhileOn contribute
                    // their DisplayDevice. AlwaysVisible channels, which is the constructor
                    // default, contribute nothing.
                    foreach (PEN_CHANNEL_DATA_STRUCT penChannelInfo in yScaleInfo.LstPenChannelDataStruct)
                    {
                        if (penChannelInfo.TriggerType == LineChartTrigger.WhileOn)
                            lstDeviceAddress.Add(penChannelInfo.DisplayDevice);
                    }
                }
            }

            return lstDeviceAddress;
        }
        /// <summary>
        /// Validates the inherited devices through the base first, then passes each device string
        /// to Helper.CheckAndRemoveDeviceAddress with a category string (WORD_RW, WORD_R_RW,
        /// BIT_R_RW or BIT_RW) and keeps whatever the helper leaves in the string. Properties
        /// cannot be passed by ref, so X-axis and scale values are copied into strDeviceAdress,
        /// checked and assigned back.
        /// </summary>
        public override void ValidateDeviceAddress(ValidateDeviceInformation validateInfo)
        {
            base.ValidateDeviceAddress(validateInfo);
            string strDeviceAdress = this.axisData.XAxisData.DisplayPointDevice;
            // The assignment on the next line is what stores the result; without it the property
            // keeps its old value whatever the helper did to the local copy. The same copy, check
            // and write-back pattern repeats for each property below.
            Helper.CheckAndRemoveDeviceAddress(ref strDeviceAdress, "WORD_RW", validateInfo, false);
            this.axisData.XAxisData.DisplayPointDevice = strDeviceAdress;

            strDeviceAdress = this.axisData.XAxisData.ScrollSizeDevice;
            Helper.CheckAndRemoveDeviceAddress(ref strDeviceAdress, "WORD_R_RW", validateInfo, false);
            this.axisData.XAxisData.ScrollSizeDevice = strDeviceAdress;

            // The three fields of this class are passed by ref directly. Only this call and the
            // dataLogDataDevice call pass true as the last argument; every other call in this
            // method passes false.
            Helper.CheckAndRemoveDeviceAddress(ref this.dateAndTimeDevice, "WORD_RW", validateInfo, true);
            Helper.CheckAndRemoveDeviceAddress(ref this.cursorPositionControlDevice, "WORD_RW", validateInfo, false);
            Helper.CheckAndRemoveDeviceAddress(ref this.dataLogDataDevice, "WORD_RW", validateInfo, true);

            strDeviceAdress = this.axisData.XAxisData.RightScrollDevice;
            Helper.CheckAndRemoveDeviceAddress(ref strDeviceAdress, "BIT_R_RW", validateInfo, false);
            this.axisData.XAxisData.RightScrollDevice = strDeviceAdress;

            strDeviceAdress = this.axisData.XAxisData.LeftScrollDevice;
            Helper.CheckAndRemoveDeviceAddress(ref strDeviceAdress, "BIT_R_RW", validateInfo, false);
            this.axisData.XAxisData.LeftScrollDevice = strDeviceAdress;

            strDeviceAdress = this.axisData.XAxisData.ControlDisplayDevice;
            Helper.CheckAndRemoveDeviceAddress(ref strDeviceAdress, "BIT_RW", validateInfo, false);
            this.axisData.XAxisData.ControlDisplayDevice = strDeviceAdress;

            strDeviceAdress = this.axisData.XAxisData.ScrollNumberDevice;
            Helper.CheckAndRemoveDeviceAddress(ref strDeviceAdress, "WORD_RW", validateInfo, false);
            this.axisData.XAxisData.ScrollNumberDevice = strDeviceAdress;

            strDeviceAdress = this.axisData.XAxisData.DisplayFromSpecifiedDateDevice;
            Helper.CheckAndRemoveDeviceAddress(ref strDeviceAdress, "BIT_R_RW", validateInfo, false);
            this.axisData.XAxisData.DisplayFromSpecifiedDateDevice = strDeviceAdress;

            strDeviceAdress = this.axisData.XAxisData.StartDateDevice;
            Helper.CheckAndRemoveDeviceAddress(ref strDeviceAdress, "WORD_R_RW", validateInfo, false);
            this.axisData.XAxisData.StartDateDevice = strDeviceAdress;

            strDeviceAdress = this.axisData.XAxisData.DisplayPeriodDevice;
            Helper.CheckAndRemoveDeviceAddress(ref strDeviceAdress, "BIT_R_RW", validateInfo, false);
            this.axisData.XAxisData.DisplayPeriodDevice = strDeviceAdress;

            strDeviceAdress = this.axisData.XAxisData.EndDateDevice;
            Helper.CheckAndRemoveDeviceAddress(ref strDeviceAdress, "WORD_R_RW", validateInfo, false);
            this.axisData.XAxisData.EndDateDevice = strDeviceAdress;

            strDeviceAdress = this.axisData.XAxisData.DisplayDataAtCenterDevice;
            Helper.CheckAndRemoveDeviceAddress(ref strDeviceAdress, "BIT_R_RW", validateInfo, false);
            this.axisData.XAxisData.DisplayDataAtCenterDevice = strDeviceAdress;

            strDeviceAdress = this.axisData.XAxisData.DateTimeAtCenterDevice;
            Helper.CheckAndRemoveDeviceAddress(ref strDeviceAdress, "WORD_R_RW", validateInfo, false);
            this.axisData.XAxisData.DateTimeAtCenterDevice = strDeviceAdress;

            // Unlike GetCrossReferenceInformation, the pen-channel pass below runs for every chart
            // type, so the DisplayDevice of WhileOn channels is validated even in device display
            // mode.
            foreach (var yScaleInfo in this.axisData.YAxisData.LstYScaleData)
            {
                strDeviceAdress = yScaleInfo.MaxDevice;
                Helper.CheckAndRemoveDeviceAddress(ref strDeviceAdress, "WORD_R_RW", validateInfo, false);
                yScaleInfo.MaxDevice = strDeviceAdress;

                strDeviceAdress = yScaleInfo.MinDevice;
                Helper.CheckAndRemoveDeviceAddress(ref strDeviceAdress, "WORD_R_RW", validateInfo, false);
                yScaleInfo.MinDevice = strDeviceAdress;

                if (eLineChartType.E_DEVICE_DISPLAY == this.lineChartType)
                {
                    // Works on a local so the reference device and the three conditional devices
                    // can be checked through strDeviceAdress one after another.
                    var penDeviceDataStruct = this.axisData.YAxisData.PenDeviceDataStruct;
                    strDeviceAdress = penDeviceDataStruct.ReferenceDevice;
                    Helper.CheckAndRemoveDeviceAddress(ref strDeviceAdress, "WORD_R_RW", validateInfo, false);
                    penDeviceDataStruct.ReferenceDevice = strDeviceAdress;

                    if (penDeviceDataStruct.LineTypeValue == eMinMaxMode.E_DEVICE_MINMAX)
                    {
                        strDeviceAdress = penDeviceDataStruct.LineTypeDevice;
                        Helper.CheckAndRemoveDeviceAddress(ref strDeviceAdress, "WORD_R_RW", validateInfo, false);
                        penDeviceDataStruct.LineTypeDevice = strDeviceAdress;
                    }
                    if (penDeviceDataStruct.LineSizeValue == eMinMaxMode.E_DEVICE_MINMAX)
                    {
                        strDeviceAdress = penDeviceDataStruct.LineSizeDevice;
                        Helper.CheckAndRemoveDeviceAddress(ref strDeviceAdress, "WORD_R_RW", validateInfo, false);
                        penDeviceDataStruct.LineSizeDevice = strDeviceAdress;
                    }
                    if (penDeviceDataStruct.LineColorValue == eMinMaxMode.E_DEVICE_MINMAX)
                    {
                        strDeviceAdress = penDeviceDataStruct.LineColorDevice;
                        Helper.CheckAndRemoveDeviceAddress(ref strDeviceAdress, "WORD_R_RW", validateInfo, false);
                        penDeviceDataStruct.LineColorDevice = strDeviceAdress;
                    }
                    // Assigning back through the property stores the edits even if the getter
                    // hands out a copy. As in the cross-reference code, this block repeats once
                    // per Y scale.
                    this.axisData.YAxisData.PenDeviceDataStruct = penDeviceDataStruct;
                }

                // Collects every channel in list order after its DisplayDevice has been checked;
                // only WhileOn channels are changed, and the others are added unchanged.
                List<PEN_CHANNEL_DATA_STRUCT> tempStrList = new List<PEN_CHANNEL_DATA_STRUCT>();
                foreach (PEN_CHANNEL_DATA_STRUCT penChannelInfo in yScaleInfo.LstPenChannelDataStruct)
                {
                    if (penChannelInfo.TriggerType == LineChartTrigger.WhileOn)
                    {
                        strDeviceAdress = penChannelInfo.DisplayDevice;
                        Helper.CheckAndRemoveDeviceAddress(ref strDeviceAdress, "BIT_R_RW", validateInfo, false);
                        penChannelInfo.DisplayDevice = strDeviceAdress;
                    }
                    tempStrList.Add(penChannelInfo);
                }

                // Copies DisplayDevice back by position: the element at index i takes
                // tempStrList[i]. This holds because tempStrList was filled from the same list, in
                // the same order, with one entry per channel. Adding or removing channels between
                // the two loops would misalign the pairs or run past the end of tempStrList.
                int index = 0;
                yScaleInfo.LstPenChannelDataStruct.ForEach(u =>
                {
                    u.DisplayDevice = tempStrList[index].DisplayDevice;
                    index++;
                });
            }
        }
    }

    /// <summary>
    /// One pen channel of a Y scale: line colour, type and size, log and data numbers, a mode and
    /// optional device for each line attribute, a trigger type with its display device, and a
    /// reference device. Channels live in Y_SCALE_DATA_STRUCT.LstPenChannelDataStruct. Because this
    /// is a class, changing a property of a list element changes the object held in the list.
    /// </summary>
    [Serializable]
    public class PEN_CHANNEL_DATA_STRUCT : PartDataCDC
    {
        private int logNo;
        private Color lineColor;
        private eLineStyle lineType;
        private eLineSize lineSize;
        private int dataNo;
        private bool enableLogFunction;
        /// <summary>
        /// All three mode fields default to E_VALUE_MINMAX, and the matching device strings below
        /// default to empty.
        /// </summary>
        private eMinMaxMode lineTypeValue;
        private eMinMaxMode lineSizeValue;
        private eMinMaxMode lineColorValue;
        private string lineTypeDevice;
        private string lineSizeDevice;
        private string lineColorDevice;
        /// <summary>
        /// LineChartCDC reads and validates displayDevice only when this is WhileOn; the default is
        /// AlwaysVisible.
        /// </summary>
        private LineChartTrigger triggerType;
        private string displayDevice;
        private string referenceDevice;

        /// <summary>
        /// Creates a channel with default settings. The bool argument is never read, so true and
        /// false give the same result. ColorTranslator.FromHtml parses "#888888" as a hex RGB
        /// colour.
        /// </summary>
        public PEN_CHANNEL_DATA_STRUCT(bool dummy)
        {
            this.logNo = 0;
            this.lineColor = ColorTranslator.FromHtml("#888888");
            this.lineType = eLineStyle.E_SOLID;
            this.lineSize = eLineSize.E_1DOT;
            this.dataNo = 0;
            this.enableLogFunction = false;

            this.lineTypeValue = eMinMaxMode.E_VALUE_MINMAX;
            this.lineSizeValue = eMinMaxMode.E_VALUE_MINMAX;
            this.lineColorValue = eMinMaxMode.E_VALUE_MINMAX;
            this.lineTypeDevice = string.Empty;
            this.lineSizeDevice = string.Empty;
            this.lineColorDevice = string.Empty;
            this.triggerType = LineChartTrigger.AlwaysVisible;
            this.displayDevice = string.Empty;
            this.referenceDevice = string.Empty;
        }

        /// <summary>
        /// Field-by-field copy used by Y_SCALE_DATA_STRUCT's copy constructor. Every field is an
        /// int, bool, enum, Color struct or immutable string, so the copy shares nothing mutable
        /// with the source. A null argument throws NullReferenceException on the first field read.
        /// </summary>
        public PEN_CHANNEL_DATA_STRUCT(PEN_CHANNEL_DATA_STRUCT obj)
        {
            this.logNo = obj.logNo;
            this.lineColor = obj.lineColor;
            this.lineType = obj.lineType;
            this.lineSize = obj.lineSize;
            this.dataNo = obj.dataNo;
            this.enableLogFunction = obj.enableLogFunction;

            this.lineTypeValue = obj.lineTypeValue;
            this.lineSizeValue = obj.lineSizeValue;
            this.lineColorValue = obj.lineColorValue;
            this.lineTypeDevice = obj.lineTypeDevice;
            this.lineSizeDevice = obj.lineSizeDevice;
            this.lineColorDevice = obj.lineColorDevice;
            this.triggerType = obj.triggerType;
            this.displayDevice = obj.displayDevice;
            this.referenceDevice = obj.referenceDevice;
        }

        #region properties

        public int LogNo
        {
            get { return this.logNo; }
            set { this.logNo = value; }
        }

        public Color LineColor
        {
            get { return this.lineColor; }
            set { this.lineColor = value; }
        }

        public eLineStyle LineType
        {
            get { return this.lineType; }
            set { this.lineType = value; }
        }

        public eLineSize LineSize
        {
            get { return this.lineSize; }
            set { this.lineSize = value; }
        }

        public int DataNo
        {
            get { return this.dataNo; }
            set { this.dataNo = value; }
        }

        public bool EnableLogFunction
        {
            get { return this.enableLogFunction; }
            set { this.enableLogFunction = value; }
        }

        public eMinMaxMode LineTypeValue
        {
            get { return this.lineTypeValue; }
            set { this.lineTypeValue = value; }
        }

        public eMinMaxMode LineSizeValue
        {
            get { return this.lineSizeValue; }
            set { this.lineSizeValue = value; }
        }

        public eMinMaxMode LineColorValue
        {
            get { return this.lineColorValue; }
            set { this.lineColorValue = value; }
        }

        [GartaVan.NV4Device.WNVDeviceAttribute("Support Device")]
        public string LineTypeDevice
        {
            get { return this.lineTypeDevice; }
            set { this.lineTypeDevice = value; }
        }

        [GartaVan.NV4Device.WNVDeviceAttribute("Support Device")]
        public string LineSizeDevice
        {
            get { return this.lineSizeDevice; }
            set { this.lineSizeDevice = value; }
        }

        [GartaVan.NV4Device.WNVDeviceAttribute("Support Device")]
        public string LineColorDevice
        {
            get { return this.lineColorDevice; }
            set { this.lineColorDevice = value; }
        }

        public LineChartTrigger TriggerType
        {
            get { return this.triggerType; }
            set { this.triggerType = value; }
        }

        [GartaVan.NV4Device.WNVDeviceAttribute("Support Device")]
        public string DisplayDevice
        {
            get { return this.displayDevice; }
            set { this.displayDevice = value; }
        }

        [GartaVan.NV4Device.WNVDeviceAttribute("Support Device")]
        public string ReferenceDevice
        {
            get { return this.referenceDevice; }
            set { this.referenceDevice = value; }
        }
        #endregion properties

    }

    /// <summary>
    /// One Y scale: number, name, data type, Min and Max values with optional devices, modes and
    /// check states, data-over limits, font and tick settings, and the pen channels drawn against
    /// it. LineChartCDC reads MaxDevice, MinDevice and LstPenChannelDataStruct from each scale.
    /// </summary>
    [Serializable]
    public class Y_SCALE_DATA_STRUCT : PartDataCDC
    {
        private int no;
        private string name;
        private eDataType dataType;
        /// <summary>
        /// The limits are stored as text ("100.0" and "0.0" by default), so any numeric use must
        /// parse them. dataOverMin and dataOverMax default to "0" and "100", without a decimal
        /// point.
        /// </summary>
        private string max;
        private string min;
        private string minDevice;
        private string maxDevice;
        private eMinMaxMode valueDeviceMode_Min;
        private eMinMaxMode valueDeviceMode_Max;
        private eCheckState minChecked;
        private eCheckState maxChecked;
        private string dataOverMin;
        private string dataOverMax;
        private string fontName;
        private YScalePageStruct yScalePageStr;

        /// <summary>
        /// Non-null after either constructor. LineChartCDC iterates it without a null check, so
        /// assigning null through the setter would make those loops throw.
        /// </summary>
        private List<PEN_CHANNEL_DATA_STRUCT> lstPenChannelDataStruct;

        /// <summary>
        /// The default tick layout is 5 major and 2 minor divisions, with ticks, tick numbers and
        /// label shown and empty label text. The font name is the resource text stored under
        /// "WNV_CHAR_INPUT_STANDARD_50".
        /// </summary>
        public Y_SCALE_DATA_STRUCT()
        {
            this.no = 0;
            this.name = string.Empty;
            this.dataType = eDataType.E_DT_BIN16_PLUS;
            this.max = "100.0";
            this.min = "0.0";
            this.minDevice = string.Empty;
            this.maxDevice = string.Empty;
            this.valueDeviceMode_Min = eMinMaxMode.E_VALUE_MINMAX;
            this.valueDeviceMode_Max = eMinMaxMode.E_VALUE_MINMAX;
            this.minChecked = eCheckState.E_UNCHECKED;
            this.maxChecked = eCheckState.E_UNCHECKED;
            this.dataOverMin = "0";
            this.dataOverMax = "100";
            this.fontName = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_CHAR_INPUT_STANDARD_50");
            this.yScalePageStr = new YScalePageStruct();
            this.yScalePageStr.ShowTicksCheck = eCheckState.E_CHECKED;
            this.yScalePageStr.MajorDivisions = 5;
            this.yScalePageStr.MinorDivisions = 2;
            this.yScalePageStr.ShowTickNumberCheck = eCheckState.E_CHECKED;
            this.yScalePageStr.ShowLableCheck = eCheckState.E_CHECKED;
            this.yScalePageStr.Text = string.Empty;
            this.lstPenChannelDataStruct = new List<PEN_CHANNEL_DATA_STRUCT>();
        }

        /// <summary>
        /// Deep copy: yScalePageStr is rebuilt through its copy constructor, and each pen channel
        /// is copied through PEN_CHANNEL_DATA_STRUCT's copy constructor into a new list. A null
        /// source list gives an empty list rather than null, which keeps the list non-null.
        /// </summary>
        public Y_SCALE_DATA_STRUCT(Y_SCALE_DATA_STRUCT obj)
        {
            this.no = obj.no;
            this.name = obj.name;
            this.dataType = obj.dataType;
            this.max = obj.max;
            this.min = obj.min;
            this.minDevice = obj.minDevice;
            this.maxDevice = obj.maxDevice;
            this.valueDeviceMode_Min = obj.valueDeviceMode_Min;
            this.valueDeviceMode_Max = obj.valueDeviceMode_Max;
            this.minChecked = obj.minChecked;
            this.maxChecked = obj.maxChecked;
            this.dataOverMin = obj.dataOverMin;
            this.dataOverMax = obj.dataOverMax;
            this.fontName = obj.fontName;
            this.yScalePageStr = new YScalePageStruct(obj.yScalePageStr);
            this.lstPenChannelDataStruct = new List<PEN_CHANNEL_DATA_STRUCT>();
            if (obj.lstPenChannelDataStruct != null)
            {
                foreach (var penInfo in obj.lstPenChannelDataStruct)
                {
                    PEN_CHANNEL_DATA_STRUCT penStatus = new PEN_CHANNEL_DATA_STRUCT(penInfo);
                    this.lstPenChannelDataStruct.Add(penStatus);
                }
            }
        }

        #region properties
        public int No
        {
            get { return this.no; }
            set { this.no = value; }
        }

        public string Name
        {
            get { return this.name; }
            set { this.name = value; }
        }

        public eDataType DataType
        {
            get { return this.dataType; }
            set { this.dataType = value; }
        }

        public string Max
        {
            get { return this.max; }
            set { this.max = value; }
        }

        public string Min
        {
            get { return this.min; }
            set { this.min = value; }
        }

        [GartaVan.NV4Device.WNVDeviceAttribute("Support Device")]
        public string MinDevice
        {
            get { return this.minDevice; }
            set { this.minDevice = value; }
        }

        [GartaVan.NV4Device.WNVDeviceAttribute("Support Device")]
        public string MaxDevice
        {
            get { return this.maxDevice; }
            set { this.maxDevice = value; }
        }

        public eMinMaxMode ValueDeviceMode_Min
        {
            get { return this.valueDeviceMode_Min; }
            set { this.valueDeviceMode_Min = value; }
        }

        public eMinMaxMode ValueDeviceMode_Max
        {
            get { return this.valueDeviceMode_Max; }
            set { this.valueDeviceMode_Max = value; }
        }

        public eCheckState MinChecked
        {
            get { return this.minChecked; }
            set { this.minChecked = value; }
        }

        public eCheckState MaxChecked
        {
            get { return this.maxChecked; }
            set { this.maxChecked = value; }
        }

        public string DataOverMin
        {
            get { return this.dataOverMin; }
            set { this.dataOverMin = value; }
        }

        public string DataOverMax
        {
            get { return this.dataOverMax; }
            set { this.dataOverMax = value; }
        }

        public string FontName
        {
            get { return this.fontName; }
            set { this.fontName = value; }
        }

        public YScalePageStruct YScalePageStr
        {
            get { return this.yScalePageStr; }
            set { this.yScalePageStr = value; }
        }

        /// <summary>
        /// The getter returns the live list, not a copy. ValidateDeviceAddress relies on this to
        /// edit channel devices in place.
        /// </summary>
        public List<PEN_CHANNEL_DATA_STRUCT> LstPenChannelDataStruct
        {
            get { return this.lstPenChannelDataStruct; }
            set { this.lstPenChannelDataStruct = value; }
        }
        #endregion properties
    }

    /// <summary>
    /// Groups the X and Y axis settings of a line chart. LineChartCDC holds one instance and
    /// reaches the X-axis devices and the Y scales through it.
    /// </summary>
    [Serializable]
    public class AxisDataCDC : PartDataCDC
    {
        public AxisDataCDC()
        {
            this.xAxisData = new XAxisDataCDC();
            this.yAxisData = new YAxisDataCDC();
        }
        /// <summary>
        /// Builds both axes through their copy constructors, so the new instance holds its own X
        /// and Y axis objects. A null argument throws on the first field access.
        /// </summary>
        public AxisDataCDC(AxisDataCDC axisData)
        {
            this.xAxisData = new XAxisDataCDC(axisData.xAxisData);
            this.yAxisData = new YAxisDataCDC(axisData.yAxisData);
        }

        /// <summary>
        /// These fields are declared after the constructors. Declaration order has no effect here,
        /// because the fields get their values only in the constructors.
        /// </summary>
        private XAxisDataCDC xAxisData;
        private YAxisDataCDC yAxisData;

        public XAxisDataCDC XAxisData
        {
            get { return this.xAxisData; }
            set { this.xAxisData = value; }
        }
        public YAxisDataCDC YAxisData
        {
            get { return this.yAxisData; }
            set { this.yAxisData = value; }
        }
    }
}

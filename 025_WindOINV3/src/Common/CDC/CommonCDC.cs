/*
 * Holds the settings objects for a line chart's X and Y axes and its date/time text, and for pilot
 * lamp and timer parts; every class is marked [Serializable]. Every class pairs a parameterless
 * constructor that fills in defaults with a copy constructor that duplicates another instance. The
 * copy constructors build new nested lists, dictionaries and scale structures instead of sharing
 * the source's. The three chart classes derive from PartDataCDC and only store settings.
 * PilotLampCDC and TimerCDC derive from PartLabelCDC and override Clone,
 * GetCrossReferenceInformation and ValidateDeviceAddress, where the base implementation runs first
 * and the subclass then appends or checks its own device strings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using TCE;
using WindOINV3.CDC;
using System.Runtime.CompilerServices;
using ProtoBuf;
using DevComponents.DotNetBar;
using GartaVan.NV4Device;
using WindLDR.Globals.ResourceManagement;
using WindOINV3.Common.CommonMemberClasses;

namespace WindOINV3.Common.CDC
{
    /// <summary>
    /// X-axis settings: display point count, scroll size and number, cursor behaviour, date range
    /// and centring options, and the X scale page. Many options come as a value or check state next
    /// to a string device address tagged [WNVDevice("Support Device")].
    /// </summary>
    [Serializable]
    public class XAxisDataCDC : PartDataCDC
    {
        /// <summary>
        /// Mode paired with displayPoint and displayPointDevice; this mode and the scroll size mode
        /// both default to E_VALUE_MINMAX in the constructor.
        /// </summary>
        private eMinMaxMode valueDeviceMode_DisplayPoint;
        /// <summary>
        /// Mode paired with scrollSize and scrollSizeDevice, set up the same way as the display
        /// point pair.
        /// </summary>
        private eMinMaxMode valueDeviceMode_ScrollSize;

        /// <summary>
        /// Display point.
        /// Range is 2 to 200, default value is 50.
        /// </summary>
        private ushort displayPoint;

        /// <summary>
        /// Device address paired with displayPoint; empty by default and copied as is by the copy
        /// constructor.
        /// </summary>
        private string displayPointDevice;

        /// <summary>
        /// Scroll size.
        /// Range is 2 to 200, default value is 40.
        /// </summary>
        private ushort scrollSize;

        /// <summary>
        /// Device address paired with scrollSize; empty by default.
        /// </summary>
        private string scrollSizeDevice;

        /// <summary>
        /// Control graph display for user
        /// </summary>
        private eCheckState controlGraphDisplay;

        /// <summary>
        /// Word device for use
        /// </summary>
        private string controlDisplayDevice;

        /// <summary>
        /// Scroll Right
        /// </summary>
        private string rightScrollDevice;

        /// <summary>
        /// Scroll Left
        /// </summary>
        private string leftScrollDevice;

        /// <summary>
        /// Scroll number
        /// </summary>
        private int scrollNumber;

        /// <summary>
        /// Check state paired with scrollNumber and scrollNumberDevice; unchecked by default.
        /// </summary>
        private eCheckState setScrollNumberByDevice;
        /// <summary>
        /// Scroll number by device
        /// </summary>
        private string scrollNumberDevice;

        /// <summary>
        /// Display from Specified date
        /// </summary>
        private eCheckState displayFromSpecifiedDate;
        /// <summary>
        /// Display from Specified date by device
        /// </summary>
        private string displayFromSpecifiedDateDevice;

        /// <summary>
        /// Start date by device
        /// </summary>
        private string startDateDevice;

        /// <summary>
        /// Set display period
        /// </summary>
        private eCheckState setDisplayPeriod;
        /// <summary>
        /// Display period by device
        /// </summary>
        private string displayPeriodDevice;

        /// <summary>
        /// End date by device
        /// </summary>
        private string endDateDevice;

        /// <summary>
        /// Show cursor
        /// </summary>
        private eCheckState showCursor;

        /// <summary>
        /// Cursor touch
        /// </summary>
        private eCheckState cursorTouch;

        /// <summary>
        /// Specify cursor display position
        /// </summary>
        private eCheckState specifyCursorDisplayPosition;

        /// <summary>
        /// Display data at center
        /// </summary>
        private eCheckState displayDataAtCenter;

        /// <summary>
        /// Display data at center by device
        /// </summary>
        private string displayDataAtCenterDevice;

        /// <summary>
        /// Date time at center by device
        /// </summary>
        private string dateTimeAtCenterDevice;

        /// <summary>
        /// The constructor enables ticks and labels on this scale page, sets 2 major and 1 minor
        /// divisions and the caption "X". The copy constructor builds a new XScalePageStruct from
        /// the source's.
        /// </summary>
        private XScalePageStruct xScalePageStr;

        /// <summary>
        /// Display point value
        /// </summary>
        public ushort DisplayPoint
        {
            get { return this.displayPoint; }
            // Stores any ushort as given; the documented 2 to 200 range is not applied here, so
            // callers keep values inside it.
            set { this.displayPoint = value; }
        }

        /// <summary>
        /// Scroll size value
        /// </summary>
        public ushort ScrollSize
        {
            get { return this.scrollSize; }
            // Like DisplayPoint, no range is applied here, so callers keep values inside the
            // documented 2 to 200.
            set { this.scrollSize = value; }
        }

        /// <summary>
        /// Control Graph Display value.
        /// Checked : Enable
        /// Unchecked : Disable
        /// </summary>
        public eCheckState ControlGraphDisplay
        {
            get { return this.controlGraphDisplay; }
            set { this.controlGraphDisplay = value; }
        }
        /// <summary>
        /// Word device for use.
        /// </summary>
        [WNVDevice("Support Device")]
        public string ControlDisplayDevice
        {
            get { return this.controlDisplayDevice; }
            set { this.controlDisplayDevice = value; }
        }

        /// <summary>
        /// Scroll Right value.
        /// </summary>
        [WNVDevice("Support Device")]
        public string RightScrollDevice
        {
            get { return this.rightScrollDevice; }
            set { this.rightScrollDevice = value; }
        }

        /// <summary>
        /// Scroll Left value.
        /// </summary>
        [WNVDevice("Support Device")]
        public string LeftScrollDevice
        {
            get { return this.leftScrollDevice; }
            set { this.leftScrollDevice = value; }
        }

        /// <summary>
        /// To select whether to display cursor or not
        /// </summary>
        public eCheckState ShowCursor
        {
            get { return this.showCursor; }
            set { this.showCursor = value; }
        }

        /// <summary>
        /// To select cursor touch function
        /// </summary>
        public eCheckState CursorTouch
        {
            get { return this.cursorTouch; }
            set { this.cursorTouch = value; }
        }

        /// <summary>
        /// Specify cursor display position
        /// </summary>
        public eCheckState SpecifyCursorDisplayPosition
        {
            get { return this.specifyCursorDisplayPosition; }
            set { this.specifyCursorDisplayPosition = value; }
        }

        /// <summary>
        /// Starts at 1; stored as an int with no range applied by this class.
        /// </summary>
        public int ScrollNumber
        {
            get { return this.scrollNumber; }
            set { this.scrollNumber = value; }
        }

        public eCheckState SetScrollNumberByDevice
        {
            get { return this.setScrollNumberByDevice; }
            set { this.setScrollNumberByDevice = value; }
        }

        /// <summary>
        /// Scroll number by device
        /// </summary>
        [WNVDevice("Support Device")]
        public string ScrollNumberDevice
        {
            get { return this.scrollNumberDevice; }
            set { this.scrollNumberDevice = value; }
        }

        public eCheckState DisplayFromSpecifiedDate
        {
            get { return this.displayFromSpecifiedDate; }
            set { this.displayFromSpecifiedDate = value; }
        }

        /// <summary>
        /// Display from Specified date by device
        /// </summary>
        [WNVDevice("Support Device")]
        public string DisplayFromSpecifiedDateDevice
        {
            get { return this.displayFromSpecifiedDateDevice; }
            set { this.displayFromSpecifiedDateDevice = value; }
        }

        /// <summary>
        /// Start date by device
        /// </summary>
        [WNVDevice("Support Device")]
        public string StartDateDevice
        {
            get { return this.startDateDevice; }
            set { this.startDateDevice = value; }
        }

        public eCheckState SetDisplayPeriod
        {
            get { return this.setDisplayPeriod; }
            set { this.setDisplayPeriod = value; }
        }

        /// <summary>
        /// Display period by device
        /// </summary>
        [WNVDevice("Support Device")]
        public string DisplayPeriodDevice
        {
            get { return this.displayPeriodDevice; }
            set { this.displayPeriodDevice = value; }
        }

        /// <summary>
        /// End date by device
        /// </summary>
        [WNVDevice("Support Device")]
        public string EndDateDevice
        {
            get { return this.endDateDevice; }
            set { this.endDateDevice = value; }
        }

        public eCheckState DisplayDataAtCenter
        {
            get { return this.displayDataAtCenter; }
            set { this.displayDataAtCenter = value; }
        }

        /// <summary>
        /// Display data at center by device
        /// </summary>
        [WNVDevice("Support Device")]
        public string DisplayDataAtCenterDevice
        {
            get { return this.displayDataAtCenterDevice; }
            set { this.displayDataAtCenterDevice = value; }
        }

        /// <summary>
        /// Date time at center by device
        /// </summary>
        [WNVDevice("Support Device")]
        public string DateTimeAtCenterDevice
        {
            get { return this.dateTimeAtCenterDevice; }
            set { this.dateTimeAtCenterDevice = value; }
        }

        /// <summary>
        /// Exposes the mode paired with DisplayPoint and DisplayPointDevice.
        /// </summary>
        public eMinMaxMode ValueDeviceMode_DisplayPoint
        {
            get { return this.valueDeviceMode_DisplayPoint; }
            set { this.valueDeviceMode_DisplayPoint = value; }
        }

        [WNVDevice("Support Device")]
        public string DisplayPointDevice
        {
            get { return this.displayPointDevice; }
            set { this.displayPointDevice = value; }
        }

        /// <summary>
        /// Exposes the mode paired with ScrollSize and ScrollSizeDevice.
        /// </summary>
        public eMinMaxMode ValueDeviceMode_ScrollSize
        {
            get { return this.valueDeviceMode_ScrollSize; }
            set { this.valueDeviceMode_ScrollSize = value; }
        }

        [WNVDevice("Support Device")]
        public string ScrollSizeDevice
        {
            get { return this.scrollSizeDevice; }
            set { this.scrollSizeDevice = value; }
        }

        public XScalePageStruct XScalePageStr
        {
            get { return this.xScalePageStr; }
            // Stores the given value directly; only the copy constructor creates a fresh
            // XScalePageStruct.
            set { this.xScalePageStr = value; }
        }

        /// <summary>
        /// Sets 50 display points, a scroll size of 40 and a scroll number of 1. Cursor touch
        /// starts checked and every other check state starts unchecked. All twelve device address
        /// strings start empty rather than null.
        /// </summary>
        public XAxisDataCDC()
        {
            this.displayPoint = 50;
            this.scrollSize = 40;
            this.controlGraphDisplay = eCheckState.E_UNCHECKED;
            this.controlDisplayDevice = string.Empty;
            this.leftScrollDevice = string.Empty;
            this.rightScrollDevice = string.Empty;

            this.showCursor = eCheckState.E_UNCHECKED;
            this.cursorTouch = eCheckState.E_CHECKED;
            this.specifyCursorDisplayPosition = eCheckState.E_UNCHECKED;

            this.valueDeviceMode_DisplayPoint = eMinMaxMode.E_VALUE_MINMAX;
            this.displayPointDevice = string.Empty;
            this.valueDeviceMode_ScrollSize = eMinMaxMode.E_VALUE_MINMAX;
            this.scrollSizeDevice = string.Empty;

            // Starts at 1 even though the matching device option is off, so the fixed value is
            // ready when the option is used.
            this.scrollNumber = 1;
            this.setScrollNumberByDevice = eCheckState.E_UNCHECKED;
            this.scrollNumberDevice = string.Empty;
            this.displayFromSpecifiedDate = eCheckState.E_UNCHECKED;
            this.displayFromSpecifiedDateDevice = string.Empty;
            this.startDateDevice = string.Empty;
            this.setDisplayPeriod = eCheckState.E_UNCHECKED;
            this.displayPeriodDevice = string.Empty;
            this.endDateDevice = string.Empty;
            this.displayDataAtCenter = eCheckState.E_UNCHECKED;
            this.displayDataAtCenterDevice = string.Empty;
            this.dateTimeAtCenterDevice = string.Empty;

            // The scale struct is created first, so the assignments below set up a fresh instance.
            this.xScalePageStr = new XScalePageStruct();
            this.xScalePageStr.ShowTicksCheck = eCheckState.E_CHECKED;
            this.xScalePageStr.MajorDivisions = 2;
            this.xScalePageStr.MinorDivisions = 1;
            this.xScalePageStr.ShowLableCheck = eCheckState.E_CHECKED;
            this.xScalePageStr.Text = "X";
        }

        /// <summary>
        /// Copies each field of xAxisData one by one, and a null xAxisData throws
        /// NullReferenceException. With no base(...) call, PartDataCDC state comes from its
        /// parameterless constructor, not from the source. Strings and enum values can simply be
        /// assigned, so only the scale page needs a new instance.
        /// </summary>
        public XAxisDataCDC(XAxisDataCDC xAxisData)
        {
            this.displayPoint = xAxisData.displayPoint;
            this.scrollSize = xAxisData.scrollSize;
            this.controlGraphDisplay = xAxisData.controlGraphDisplay;
            this.controlDisplayDevice = xAxisData.controlDisplayDevice;
            this.leftScrollDevice = xAxisData.leftScrollDevice;
            this.rightScrollDevice = xAxisData.rightScrollDevice;

            this.showCursor = xAxisData.showCursor;
            this.cursorTouch = xAxisData.cursorTouch;
            this.specifyCursorDisplayPosition = xAxisData.specifyCursorDisplayPosition;

            this.valueDeviceMode_DisplayPoint = xAxisData.valueDeviceMode_DisplayPoint;
            this.displayPointDevice = xAxisData.displayPointDevice;
            this.valueDeviceMode_ScrollSize = xAxisData.valueDeviceMode_ScrollSize;
            this.scrollSizeDevice = xAxisData.scrollSizeDevice;

            this.scrollNumber = xAxisData.scrollNumber;
            this.setScrollNumberByDevice = xAxisData.setScrollNumberByDevice;
            this.scrollNumberDevice = xAxisData.scrollNumberDevice;
            this.displayFromSpecifiedDate = xAxisData.displayFromSpecifiedDate;
            this.displayFromSpecifiedDateDevice = xAxisData.displayFromSpecifiedDateDevice;
            this.startDateDevice = xAxisData.startDateDevice;
            this.setDisplayPeriod = xAxisData.setDisplayPeriod;
            this.displayPeriodDevice = xAxisData.displayPeriodDevice;
            this.endDateDevice = xAxisData.endDateDevice;
            this.displayDataAtCenter = xAxisData.displayDataAtCenter;
            this.displayDataAtCenterDevice = xAxisData.displayDataAtCenterDevice;
            this.dateTimeAtCenterDevice = xAxisData.dateTimeAtCenterDevice;
            // Building a new XScalePageStruct gives the copy its own scale page object instead of
            // the source's.
            this.xScalePageStr = new XScalePageStruct(xAxisData.xScalePageStr);
        }
    }

    /// <summary>
    /// Y-axis settings: how many Y axes there are, scale and numerical placement, one
    /// Y_SCALE_DATA_STRUCT per axis, pen channel data and a map of scale font sizes.
    /// </summary>
    [Serializable]
    public class YAxisDataCDC : PartDataCDC
    {
        /// <summary>
        /// Sets the size of lstYScaleData only in the constructor; setting YAxisCount later does
        /// not add or remove list entries.
        /// </summary>
        private int yAxisCount;
        private eScaleType scaleType;
        /// <summary>
        /// Uses the same eScaleType enum as scaleType and also defaults to Outward.
        /// </summary>
        private eScaleType numericalPosition;
        private List<Y_SCALE_DATA_STRUCT> lstYScaleData;
        private PEN_CHANNEL_DATA_STRUCT penDeviceDataStruct;
        /// <summary>
        /// Font size per integer key; the constructor fills keys 1 to 4, each with 16.
        /// </summary>
        private Dictionary<int, int> dicScaleFontSizeIndex;

        public int YAxisCount
        {
            get { return this.yAxisCount; }
            set { this.yAxisCount = value; }
        }

        public eScaleType ScaleType
        {
            get { return this.scaleType; }
            set { this.scaleType = value; }
        }

        public eScaleType NumericalPosition
        {
            get { return this.numericalPosition; }
            set { this.numericalPosition = value; }
        }

        public List<Y_SCALE_DATA_STRUCT> LstYScaleData
        {
            get { return this.lstYScaleData; }
            set { this.lstYScaleData = value; }
        }

        public PEN_CHANNEL_DATA_STRUCT PenDeviceDataStruct
        {
            get { return this.penDeviceDataStruct; }
            set { this.penDeviceDataStruct = value; }
        }

        public Dictionary<int, int> DicScaleFontSizeIndex
        {
            get { return dicScaleFontSizeIndex; }
            set { dicScaleFontSizeIndex = value; }
        }

        /// <summary>
        /// With yAxisCount at 1 the loop runs once and creates one entry with No = 1, an empty Name
        /// and the caption "Y1". A count of 3 would give the captions Y1, Y2 and Y3, numbered 1 to
        /// 3.
        /// </summary>
        public YAxisDataCDC()
        {
            // Must be assigned before the loop below, which reads it as its bound.
            this.yAxisCount = 1;
            this.scaleType = eScaleType.Outward;
            this.numericalPosition = eScaleType.Outward;

            this.lstYScaleData = new List<Y_SCALE_DATA_STRUCT>();
            for (int i = 0; i < this.yAxisCount; i++)
            {
                Y_SCALE_DATA_STRUCT tempYScaleData = new Y_SCALE_DATA_STRUCT();
                tempYScaleData.No = i + 1;
                tempYScaleData.Name = string.Empty;
                // Concatenation turns the number into text, so No = 2 would give "Y2".
                tempYScaleData.YScalePageStr.Text = "Y" + tempYScaleData.No;
                this.lstYScaleData.Add(tempYScaleData);
            }

            this.penDeviceDataStruct = new PEN_CHANNEL_DATA_STRUCT(true);

            // Dictionary.Add throws on a repeated key, so each of the keys 1 to 4 may appear only
            // once here.
            dicScaleFontSizeIndex = new Dictionary<int, int>();
            dicScaleFontSizeIndex.Add(1 , 16);
            dicScaleFontSizeIndex.Add(2, 16);
            dicScaleFontSizeIndex.Add(3 , 16);
            dicScaleFontSizeIndex.Add(4, 16);
        }

        /// <summary>
        /// Each scale entry goes through the Y_SCALE_DATA_STRUCT copy constructor and the pen data
        /// through its own copy constructor. The dictionary is rebuilt with the same int pairs, so
        /// the new list and dictionary are separate objects from the source's. A null source, or
        /// one whose list or dictionary is null, throws.
        /// </summary>
        public YAxisDataCDC(YAxisDataCDC yAxisData)
        {
            this.yAxisCount = yAxisData.yAxisCount;
            this.scaleType = yAxisData.scaleType;
            this.numericalPosition = yAxisData.numericalPosition;
            this.lstYScaleData = new List<Y_SCALE_DATA_STRUCT>();
            // ForEach keeps the source order, so the entry numbering in the copy matches the
            // source.
            yAxisData.lstYScaleData.ForEach(lst => this.lstYScaleData.Add(new Y_SCALE_DATA_STRUCT(lst)));

            this.penDeviceDataStruct = new PEN_CHANNEL_DATA_STRUCT(yAxisData.penDeviceDataStruct);
            // Keys and values are ints, so copying the pairs is enough to make the two
            // dictionaries independent.
            this.dicScaleFontSizeIndex = new Dictionary<int, int>(yAxisData.dicScaleFontSizeIndex);

        }
    }

    /// <summary>
    /// Font, format and colour settings for the line chart's date/time text, plus where that text
    /// is drawn relative to the axis.
    /// </summary>
    [Serializable]
    public class LineChartFontAndTimeDateCDC : PartDataCDC
    {
        #region DateTimeFontAndStyle
        /// <summary>
        /// Date and Time Font Width
        /// </summary>
        private byte dateFontWidth;

        /// <summary>
        /// Date and Time Outline Font Size
        /// </summary>
        private int outlineFontSize;

        /// <summary>
        /// Type Font (Bitmap font or Outline Font)
        /// </summary>
        private byte dateFontType;

        /// <summary>
        /// Using for bitmap font
        /// </summary>
        private int dateFontIndex;

        /// <summary>
        /// Using for outline font
        /// </summary>
        private int dataFontSizeIndex;

        /// <summary>
        /// Using for outline font
        /// </summary>
        private eTextStyle dateTextStyle;

        /// <summary>
        /// Using for outline font
        /// </summary>
        private eMagnification dateWidthMagnification;

        /// <summary>
        /// Using for outline font
        /// </summary>
        private eMagnification dateHeightMagnification;

        /// <summary>
        /// Clock Type
        /// </summary>
        private eClockTypeTrend clockType;

        /// <summary>
        /// Date Type
        /// </summary>
        private eDateType dateType;

        /// <summary>
        /// Year
        /// </summary>
        private eYear year;

        /// <summary>
        /// Month
        /// </summary>
        private eMonth month;

        /// <summary>
        /// Time
        /// </summary>
        private eTime time;

        /// <summary>
        /// Text Color
        /// </summary>
        private Color textColor;

        /// <summary>
        /// Background Color
        /// </summary>
        private Color backGroundColor;
        /// <summary>
        /// Position of the date/time text; defaults to AboveX.
        /// </summary>
        private eAxisDisplayPosition displayPosition;
        #endregion DateTimeFontAndStyle

        public byte DateFontType
        {
            get { return this.dateFontType; }
            set { this.dateFontType = value; }
        }

        /// <summary>
        /// Gets or sets the date font index.
        /// </summary>
        /// <value>The date font index.</value>
        public int DateFontIndex
        {
            get { return this.dateFontIndex; }
            set { this.dateFontIndex = value; }
        }

        public int DataFontSizeIndex
        {
            get { return this.dataFontSizeIndex; }
            set { this.dataFontSizeIndex = value; }
        }

        /// <summary>
        /// Text Style
        /// </summary>
        public eTextStyle DateTextStyle
        {
            get { return this.dateTextStyle; }
            set { this.dateTextStyle = value; }
        }

        /// <summary>
        /// Width Magnification
        /// </summary>
        public eMagnification DateWidthMagnification
        {
            get { return this.dateWidthMagnification; }
            set { this.dateWidthMagnification = value; }
        }

        /// <summary>
        /// Date Height Magnification
        /// </summary>
        public eMagnification DateHeightMagnification
        {
            get { return this.dateHeightMagnification; }
            set { this.dateHeightMagnification = value; }
        }

        /// <summary>
        /// Date Font Width
        /// </summary>
        public byte DateFontWidth
        {
            get { return this.dateFontWidth; }
            set { this.dateFontWidth = value; }
        }

        /// <summary>
        /// Date and Time Outline Font Size
        /// </summary>
        public int OutlineFontSize
        {
            get { return this.outlineFontSize; }
            set { this.outlineFontSize = value; }
        }

        /// <summary>
        /// Clock Type
        /// </summary>
        public eClockTypeTrend ClockType
        {
            get { return this.clockType; }
            set { this.clockType = value; }
        }

        /// <summary>
        /// Date Type
        /// </summary>
        public eDateType DateType
        {
            get { return this.dateType; }
            set { this.dateType = value; }
        }

        /// <summary>
        /// Year
        /// </summary>
        public eYear Year
        {
            get { return this.year; }
            set { this.year = value; }
        }

        /// <summary>
        /// Month
        /// </summary>
        public eMonth Month
        {
            get { return this.month; }
            set { this.month = value; }
        }

        /// <summary>
        /// Time
        /// </summary>
        public eTime Time
        {
            get { return this.time; }
            set { this.time = value; }
        }

        /// <summary>
        /// Text Color
        /// </summary>
        public Color TextColor
        {
            get { return this.textColor; }
            set { this.textColor = value; }
        }

        /// <summary>
        /// Background Color
        /// </summary>
        public Color BackGroundColor
        {
            get { return this.backGroundColor; }
            set { this.backGroundColor = value; }
        }

        public eAxisDisplayPosition DisplayPosition
        {
            get { return this.displayPosition; }
            set { this.displayPosition = value; }
        }

        /// <summary>
        /// Defaults are font width 8, outline size 16, font type and both indexes 0, and regular
        /// style at E_MAGNIFICATION_1 for width and height. The clock is E_TIME_TREND, with
        /// E_YYMMDD dates, E_DOUBLEFIGURES years, E_MONTH_123 months, E_TIME_HH_MM time and white
        /// text.
        /// </summary>
        public LineChartFontAndTimeDateCDC()
        {
            this.dateFontWidth = 8;
            this.outlineFontSize = 16;
            this.dateFontType = 0;
            this.dateFontIndex = 0;
            this.dataFontSizeIndex = 0;
            this.dateTextStyle = eTextStyle.E_TS_REGULAR;
            this.dateWidthMagnification = eMagnification.E_MAGNIFICATION_1;
            this.dateHeightMagnification = eMagnification.E_MAGNIFICATION_1;
            this.clockType = eClockTypeTrend.E_TIME_TREND;
            this.dateType = eDateType.E_YYMMDD;
            this.year = eYear.E_DOUBLEFIGURES;
            this.month = eMonth.E_MONTH_123;
            this.time = eTime.E_TIME_HH_MM;
            this.textColor = Color.White;
            // The helper is called once per new instance; the copy constructor takes the source's
            // colour instead of calling it again.
            this.backGroundColor = Helper.GetDefaultLineChartCursorRelatedColor();
            this.displayPosition = eAxisDisplayPosition.AboveX;
        }

        /// <summary>
        /// Copies every field from cdc; all of them are bytes, ints, enums or Color values, so the
        /// copy shares no mutable state with the source. There is no base(...) call, and a null cdc
        /// throws.
        /// </summary>
        public LineChartFontAndTimeDateCDC(LineChartFontAndTimeDateCDC cdc)
        {
            this.dateFontWidth = cdc.dateFontWidth;
            this.outlineFontSize = cdc.outlineFontSize;
            this.dateFontType = cdc.dateFontType;
            this.dateFontIndex = cdc.dateFontIndex;
            this.dataFontSizeIndex = cdc.dataFontSizeIndex;
            this.dateTextStyle = cdc.dateTextStyle;
            this.dateWidthMagnification = cdc.dateWidthMagnification;
            this.dateHeightMagnification = cdc.dateHeightMagnification;
            this.clockType = cdc.clockType;
            this.dateType = cdc.dateType;
            this.year = cdc.year;
            this.month = cdc.month;
            this.time = cdc.time;
            this.textColor = cdc.textColor;
            this.backGroundColor = cdc.backGroundColor;
            this.displayPosition = cdc.displayPosition;
        }
    }

    /// <summary>
    /// Pilot lamp part built on PartLabelCDC that adds an operation mode and lists and validates
    /// the inherited SReferenceOrTriggerDevice.
    /// </summary>
    [Serializable]
    public class PilotLampCDC : PartLabelCDC
    {
        private eOperationMode m_eOperationMode;

        public eOperationMode OperationMode
        {
            get { return this.m_eOperationMode; }
            set { this.m_eOperationMode = value; }
        }

        /// <summary>
        /// Sets a localized default part name from the resource key, marks the entity as
        /// E_PILOTLAMP, starts in E_ON_MODE and sets the trigger type to E_WHILE_ON.
        /// </summary>
        public PilotLampCDC()
        {
            this.PartName = XMLResourceManager.Default.GetMLString("WNV_PILOT_LAMP_DEFAULT_PART_NAME_50");
            this.EntityType = eEntityType.E_PILOTLAMP;
            this.m_eOperationMode = eOperationMode.E_ON_MODE;
            TriggerConditionCDC.InputSelectedTriggerType = eTriggerType.E_WHILE_ON;
        }

        /// <summary>
        /// The base copy runs first; EntityType is then taken from the source again and the
        /// operation mode is copied.
        /// </summary>
        public PilotLampCDC(PilotLampCDC a_PilotLampCDC)
            : base(a_PilotLampCDC)
        {
            this.EntityType = a_PilotLampCDC.EntityType;
            this.m_eOperationMode = a_PilotLampCDC.m_eOperationMode;
        }

        #region Override functions
        /// <summary>
        /// Gets the list from the base implementation and appends SReferenceOrTriggerDevice to that
        /// same list before returning it, so the lamp's device comes after the base entries.
        /// </summary>
        public override List<string> GetCrossReferenceInformation()
        {
            List<string> lstCrossRef = new List<string>();

            List<string> lstStr = base.GetCrossReferenceInformation();
            lstStr.Add(this.SReferenceOrTriggerDevice);

            return lstStr;
        }

        /// <summary>
        /// Base validation runs first, then SReferenceOrTriggerDevice is checked as a "BIT_R_RW"
        /// device. A property cannot be passed by ref, so the address goes through a local.
        /// Whatever the helper leaves in that local is written back, so any change the helper makes
        /// is kept.
        /// </summary>
        public override void ValidateDeviceAddress(ValidateDeviceInformation validateInfo)
        {
            base.ValidateDeviceAddress(validateInfo);

            string strAddress;

            #region SReferenceOrTriggerDevice
            strAddress = this.SReferenceOrTriggerDevice;
            Helper.CheckAndRemoveDeviceAddress(ref strAddress, "BIT_R_RW", validateInfo, false);
            this.SReferenceOrTriggerDevice = strAddress;
            #endregion SReferenceOrTriggerDevice
        }

        /// <summary>
        /// Clones through the copy constructor, so fields added later must also be copied there to
        /// survive Clone.
        /// </summary>
        public override object Clone()
        {
            return new PilotLampCDC(this);
        }
        #endregion Override functions
    }

    /// <summary>
    /// Timer part: a timer address, a preset value with its mode and unit, and a reference device
    /// held both as a long and as a device address string.
    /// </summary>
    [Serializable]
    public class TimerCDC : PartLabelCDC
    {
        private short m_nTimerAddress;
        private ushort m_unPresetValue;
        private eTimerPresetValueMode m_eTimerPresetValueMode;
        private eTimerPresetValueUnit m_eTimerPresetValueUnit;
        private long m_dwReferenceDevice;
        private string m_sReferenceDevice;

        /// <summary>
        /// Tagged as a supported value instead of a device, with 0 and 31 passed to the attribute.
        /// </summary>
        [WNVDevice("Support Value", 0, 31)]
        public short TimerAddress
        {
            get { return this.m_nTimerAddress; }
            set { this.m_nTimerAddress = value; }
        }
        public ushort PresetValue
        {
            get { return this.m_unPresetValue; }
            set { this.m_unPresetValue = value; }
        }
        public eTimerPresetValueMode TimerPresetValueMode
        {
            get { return this.m_eTimerPresetValueMode; }
            set { this.m_eTimerPresetValueMode = value; }
        }
        public eTimerPresetValueUnit TimerPresetValueUnit
        {
            get { return this.m_eTimerPresetValueUnit; }
            set { this.m_eTimerPresetValueUnit = value; }
        }
        /// <summary>
        /// Numeric reference device, 0 by default; nothing in this class keeps it in step with
        /// SReferenceDevice.
        /// </summary>
        public long ReferenceDevice
        {
            get { return this.m_dwReferenceDevice; }
            set { this.m_dwReferenceDevice = value; }
        }
        [WNVDevice("Support Device")]
        public string SReferenceDevice
        {
            get { return this.m_sReferenceDevice; }
            set { this.m_sReferenceDevice = value; }
        }

        /// <summary>
        /// Sets the trigger type to E_WHILE_ON, a localized default name and entity type E_TIMER.
        /// Timer address starts at 0, with a fixed preset of 1 in E_SECONDS units and no reference
        /// device.
        /// </summary>
        public TimerCDC()
        {
            TriggerConditionCDC.InputSelectedTriggerType = eTriggerType.E_WHILE_ON;

            this.PartName = XMLResourceManager.Default.GetMLString("WNV_TIMER_DEFAULT_PART_NAME_50");
            this.EntityType = eEntityType.E_TIMER;
            this.m_nTimerAddress = 0;
            this.m_unPresetValue = 1;
            this.m_eTimerPresetValueMode = eTimerPresetValueMode.E_FIXED_VALUE;
            this.m_eTimerPresetValueUnit = eTimerPresetValueUnit.E_SECONDS;
            this.m_dwReferenceDevice = (long)0;
            this.m_sReferenceDevice = string.Empty;
        }

        /// <summary>
        /// The base copy runs first; EntityType and all six timer fields are then taken from the
        /// source.
        /// </summary>
        public TimerCDC(TimerCDC a_TimerCDC)
            : base(a_TimerCDC)
        {
            this.EntityType = a_TimerCDC.EntityType;
            this.m_nTimerAddress = a_TimerCDC.m_nTimerAddress;
            this.m_unPresetValue = a_TimerCDC.m_unPresetValue;
            this.m_eTimerPresetValueMode = a_TimerCDC.m_eTimerPresetValueMode;
            this.m_eTimerPresetValueUnit = a_TimerCDC.m_eTimerPresetValueUnit;
            this.m_dwReferenceDevice = a_TimerCDC.m_dwReferenceDevice;
            this.m_sReferenceDevice = a_TimerCDC.m_sReferenceDevice;
        }

        #region Override functions
        /// <summary>
        /// Appends SReferenceDevice and then SReferenceOrTriggerDevice to the list returned by the
        /// base implementation, in that order.
        /// </summary>
        public override List<string> GetCrossReferenceInformation()
        {
            List<string> lstCrossRef = new List<string>();

            List<string> lstStr = base.GetCrossReferenceInformation();
            lstStr.Add(this.SReferenceDevice);
            lstStr.Add(this.SReferenceOrTriggerDevice);

            return lstStr;
        }

        /// <summary>
        /// After base validation, only m_sReferenceDevice is checked here, as a "WORD_R_RW" device.
        /// It goes through a local passed by ref and is written back, so any change the helper
        /// makes is kept.
        /// </summary>
        public override void ValidateDeviceAddress(ValidateDeviceInformation validateInfo)
        {
            base.ValidateDeviceAddress(validateInfo);

            string strAddress;

            #region SReferenceDevice
            strAddress = this.m_sReferenceDevice;
            Helper.CheckAndRemoveDeviceAddress(ref strAddress, "WORD_R_RW", validateInfo, false);
            this.m_sReferenceDevice = strAddress;
            #endregion SReferenceDevice
        }

        /// <summary>
        /// Clones through the copy constructor, so new fields must be copied there as well.
        /// </summary>
        public override object Clone()
        {
            return new TimerCDC(this);
        }
        #endregion Override functions
    }
}

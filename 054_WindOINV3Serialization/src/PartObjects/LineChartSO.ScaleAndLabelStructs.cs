/*
 * Defines the in-memory records a line chart part uses for its scale, axis label, date and time
 * display and each Y axis, plus a copying constructor for the max/min record. Each type has a
 * constructor taking a bool that is never read and fills every field with fixed literal defaults.
 * Most types also have a copying constructor that builds an independent instance. LABELDATA_STRUCT
 * and DATEANDTIMEDATA_STRUCT copy through MemberwiseClone, which is shallow, so LABELDATA_STRUCT
 * re-creates its byte array afterwards. YAXIS_STRUCT gathers max/min records, a scale record, a
 * label record and a per-channel pen list under one axis, building each from its default
 * constructor.
 */
using System.Collections.Generic;
using System.Drawing;
using WindLDR;
using WindOINV3.Common;
using WindOINV3.FontManager;
using WindOINV3.Global;
using WindOINV3.TriggerConditionManager;

namespace WindOINV3.Serialization.PartObjects
{
    public partial class LineChartSO : PDContact2SO
    {
        #region MAXMIN_STRUCT
        public partial struct MAXMIN_STRUCT
        {
            /// <summary>
            /// Copies another instance by boxing it, taking the shallow copy MemberwiseClone
            /// returns and unboxing that into this; value fields are duplicated, while any
            /// reference-typed field would end up shared with the source.
            /// </summary>
            public MAXMIN_STRUCT(MAXMIN_STRUCT maxMinStruct)
            {
                this = (MAXMIN_STRUCT)maxMinStruct.MemberwiseClone();
            }
        }
        #endregion

        #region SCALEDATA_STRUCT
        /// <summary>
        /// Holds the scale settings for one chart axis. Unlike the other records here it is a
        /// class, so assigning it, or storing it inside a struct such as YAXIS_STRUCT, shares one
        /// instance; use the copying constructor when an independent copy is needed.
        /// </summary>
        public class SCALEDATA_STRUCT
        {
            /// <summary>
            /// Starts at 0 in the default constructor and is carried over unchanged by the copy;
            /// nothing in this type computes it from the other fields.
            /// </summary>
            private short totalByte;

            public short TotalByte
            {
                get { return totalByte; }
                set { totalByte = value; }
            }
            public byte DisplayScale;

            private byte noOfMajorDivision;


            public byte NoOfMajorDivision
            {
                get { return noOfMajorDivision; }
                set { noOfMajorDivision = value; }
            }
            private byte noOfSubDivision;


            public byte NoOfSubDivision
            {
                get { return noOfSubDivision; }
                set { noOfSubDivision = value; }
            }
            private byte scaleColor;

            public byte ScaleColor
            {
                get { return scaleColor; }
                set { scaleColor = value; }
            }
            private byte textSize;

            public byte TextSize
            {
                get { return textSize; }
                set { textSize = value; }
            }
            private byte revisionNo;

            public byte RevisionNo
            {
                get { return revisionNo; }
                set { revisionNo = value; }
            }
            private MAX_STRUCT maxStruct;

            public MAX_STRUCT MaxStruct
            {
                get { return maxStruct; }
                set { maxStruct = value; }
            }
            private MIN_STRUCT minStruct;

            public MIN_STRUCT MinStruct
            {
                get { return minStruct; }
                set { minStruct = value; }
            }
            private byte gridType;

            public byte GridType
            {
                get { return gridType; }
                set { gridType = value; }
            }
            private byte gridColor;

            public byte GridColor
            {
                get { return gridColor; }
                set { gridColor = value; }
            }
            private byte noOfLabel;

            public byte NoOfLabel
            {
                get { return noOfLabel; }
                set { noOfLabel = value; }
            }
            private byte dummy2;

            public byte Dummy2
            {
                get { return dummy2; }
                set { dummy2 = value; }
            }

            /// <summary>
            /// Fills the defaults; the bool argument is never read, so true and false give the same
            /// result. The major division, sub division and label counts start at 1 rather than 0,
            /// text size at 3, revision and grid type at 1, colors at 0, and the max/min records
            /// come from their own true-argument constructors.
            /// </summary>
            public SCALEDATA_STRUCT(bool dummy)
            {
                totalByte = 0;
                DisplayScale = 0;
                noOfMajorDivision = 1;
                noOfSubDivision = 1;
                scaleColor = 0;
                textSize = 3;
                revisionNo = 1;
                maxStruct = new MAX_STRUCT(true);
                minStruct = new MIN_STRUCT(true);
                gridType = 1;
                gridColor = 0;
                noOfLabel = 1;
                dummy2 = 0;
            }

            /// <summary>
            /// Field-by-field copy. Scalars are copied directly, while the max and min records go
            /// through the MAX_STRUCT and MIN_STRUCT copying constructors, so whatever duplication
            /// those constructors perform applies here too. The source is read without a null
            /// check, so a null argument throws.
            /// </summary>
            public SCALEDATA_STRUCT(SCALEDATA_STRUCT scaleStruct)
            {
                this.totalByte = scaleStruct.totalByte;
                this.DisplayScale = scaleStruct.DisplayScale;
                this.noOfMajorDivision = scaleStruct.noOfMajorDivision;
                this.noOfSubDivision = scaleStruct.noOfSubDivision;
                this.scaleColor = scaleStruct.scaleColor;
                this.textSize = scaleStruct.textSize;
                this.revisionNo = scaleStruct.revisionNo;
                this.maxStruct = new MAX_STRUCT(scaleStruct.MaxStruct);
                this.minStruct = new MIN_STRUCT(scaleStruct.MinStruct);
                this.gridType = scaleStruct.gridType;
                this.gridColor = scaleStruct.gridColor;
                this.noOfLabel = scaleStruct.noOfLabel;
                this.dummy2 = scaleStruct.dummy2;
            }
        }
        #endregion

        #region LABELDATA_STRUCT
        /// <summary>
        /// Holds an axis label's appearance and text: position, justification, color, size, font
        /// type, rotation, language switching, a text ID and the label string, plus the Dummy-named
        /// fields, which are stored and copied like the rest.
        /// </summary>
        public struct LABELDATA_STRUCT
        {
            private short totalByte;

            public short TotalByte
            {
                get { return totalByte; }
                set { totalByte = value; }
            }
            public byte DisplayPosition;

            private byte justification;

            public byte Justification
            {
                get { return justification; }
                set { justification = value; }
            }
            /// <summary>
            /// Reference field inside a struct: a plain assignment of LABELDATA_STRUCT shares this
            /// array between both copies, which is why the copying constructor rebuilds it.
            /// </summary>
            private byte[] arrDummy;

            public byte[] ArrDummy
            {
                get { return arrDummy; }
                set { arrDummy = value; }
            }
            private short dummy1;

            public short Dummy1
            {
                get { return dummy1; }
                set { dummy1 = value; }
            }
            private short dummy2;

            public short Dummy2
            {
                get { return dummy2; }
                set { dummy2 = value; }
            }
            private byte labelColor;

            public byte LabelColor
            {
                get { return labelColor; }
                set { labelColor = value; }
            }
            private byte dummy3;

            public byte Dummy3
            {
                get { return dummy3; }
                set { dummy3 = value; }
            }
            private byte dummy4;

            public byte Dummy4
            {
                get { return dummy4; }
                set { dummy4 = value; }
            }
            private byte size;

            public byte Size
            {
                get { return size; }
                set { size = value; }
            }
            private byte fontType;

            public byte FontType
            {
                get { return fontType; }
                set { fontType = value; }
            }
            private byte dummy5;

            public byte Dummy5
            {
                get { return dummy5; }
                set { dummy5 = value; }
            }
            private byte dummy6;

            public byte Dummy6
            {
                get { return dummy6; }
                set { dummy6 = value; }
            }
            private byte dummy7;

            public byte Dummy7
            {
                get { return dummy7; }
                set { dummy7 = value; }
            }
            private byte dummy8;

            public byte Dummy8
            {
                get { return dummy8; }
                set { dummy8 = value; }
            }
            private byte dummy9;

            public byte Dummy9
            {
                get { return dummy9; }
                set { dummy9 = value; }
            }
            private byte rotation;

            public byte Rotation
            {
                get { return rotation; }
                set { rotation = value; }
            }
            private byte dummy10;

            public byte Dummy10
            {
                get { return dummy10; }
                set { dummy10 = value; }
            }
            private byte switchLanguage;

            public byte SwitchLanguage
            {
                get { return switchLanguage; }
                set { switchLanguage = value; }
            }
            private byte dummy11;

            public byte Dummy11
            {
                get { return dummy11; }
                set { dummy11 = value; }
            }
            private short textID;

            public short TextID
            {
                get { return textID; }
                set { textID = value; }
            }
            /// <summary>
            /// Strings are immutable, so sharing this reference after the shallow copy needs no
            /// extra step.
            /// </summary>
            private string labelString;

            public string LabelString
            {
                get { return labelString; }
                set { labelString = value; }
            }

            /// <summary>
            /// Default constructor; the bool is ignored. It allocates a zeroed four-byte array,
            /// which the copying constructor needs to hold at least four elements. It sets the
            /// label string to empty rather than null and gives text ID, size, font type and
            /// justification the value 1.
            /// </summary>
            public LABELDATA_STRUCT(bool dummy)
            {
                totalByte = 0;
                DisplayPosition = 0;
                justification = 1;
                arrDummy = new byte[4];
                dummy1 = 0;
                dummy2 = 0;
                labelColor = 0;
                dummy3 = 248;
                dummy4 = 0;
                size = 1;
                fontType = 1;
                dummy5 = 0;
                dummy6 = 1;
                dummy7 = 1;
                dummy8 = 0;
                dummy9 = 1;
                rotation = 0;
                dummy10 = 0;
                switchLanguage = 0;
                dummy11 = 0;
                textID = 1;
                labelString = string.Empty;
            }

            /// <summary>
            /// Takes a shallow copy with MemberwiseClone, then replaces arrDummy with a new array
            /// holding the source's bytes, so later writes to either copy's array do not reach the
            /// other.
            /// </summary>
            public LABELDATA_STRUCT(LABELDATA_STRUCT labelDataStruct)
            {
                this = (LABELDATA_STRUCT)labelDataStruct.MemberwiseClone();
                // Only indices 0 to 3 are read: a longer source array comes out as four bytes, and
                // a null or shorter one throws.
                arrDummy = new byte[] { labelDataStruct.arrDummy[0], labelDataStruct.arrDummy[1], labelDataStruct.arrDummy[2], labelDataStruct.arrDummy[3] };
            }
        }
        #endregion

        #region DATEANDTIMEDATA_STRUCT
        /// <summary>
        /// Holds the date and time display and cursor settings: display type, date and time
        /// formats, text and background colors, font size, type, style and magnification,
        /// alignment, cursor line style and color, a store flag and three device records.
        /// </summary>
        public struct DATEANDTIMEDATA_STRUCT
        {
            private short totalByte;

            /// <summary>
            /// The property is spelled Totalbyte here, unlike TotalByte in the other types, so
            /// callers must use this spelling.
            /// </summary>
            public short Totalbyte
            {
                get { return totalByte; }
                set { totalByte = value; }
            }
            private byte displayType;

            public byte DisplayType
            {
                get { return displayType; }
                set { displayType = value; }
            }
            public byte DateFormat;
            private byte timeFormat;

            public byte TimeFormat
            {
                get { return timeFormat; }
                set { timeFormat = value; }
            }
            private byte showDateAndTimeUnderCursor;

            public byte ShowDateAndTimeUnderCursor
            {
                get { return showDateAndTimeUnderCursor; }
                set { showDateAndTimeUnderCursor = value; }
            }
            private short dummy1;

            public short Dummy1
            {
                get { return dummy1; }
                set { dummy1 = value; }
            }
            private short dummy2;

            public short Dummy2
            {
                get { return dummy2; }
                set { dummy2 = value; }
            }
            private short dummy3;

            public short Dummy3
            {
                get { return dummy3; }
                set { dummy3 = value; }
            }
            private byte textColor;

            public byte TextColor
            {
                get { return textColor; }
                set { textColor = value; }
            }
            private byte bgTextColor;

            public byte BGTextColor
            {
                get { return bgTextColor; }
                set { bgTextColor = value; }
            }
            private byte dummy4;

            public byte Dummy4
            {
                get { return dummy4; }
                set { dummy4 = value; }
            }
            private byte size;

            public byte Size
            {
                get { return size; }
                set { size = value; }
            }
            private byte fontType;

            public byte FontType
            {
                get { return fontType; }
                set { fontType = value; }
            }
            private byte fontStyle;

            public byte FontStyle
            {
                get { return fontStyle; }
                set { fontStyle = value; }
            }
            private byte heightMagnify;

            public byte HeightMagnify
            {
                get { return heightMagnify; }
                set { heightMagnify = value; }
            }
            private byte widthMagnify;

            public byte WidthMagnify
            {
                get { return widthMagnify; }
                set { widthMagnify = value; }
            }
            private byte dummy5;

            public byte Dummy5
            {
                get { return dummy5; }
                set { dummy5 = value; }
            }
            private byte align;

            public byte Align
            {
                get { return align; }
                set { align = value; }
            }
            private byte dummy6;

            public byte Dummy6
            {
                get { return dummy6; }
                set { dummy6 = value; }
            }
            private byte dummy7;

            public byte Dummy7
            {
                get { return dummy7; }
                set { dummy7 = value; }
            }
            private byte cursorLineType;

            public byte CursorLineType
            {
                get { return cursorLineType; }
                set { cursorLineType = value; }
            }
            private byte cursorLineSize;

            public byte CursorLineSize
            {
                get { return cursorLineSize; }
                set { cursorLineSize = value; }
            }
            private byte cursorColor;

            public byte CursorColor
            {
                get { return cursorColor; }
                set { cursorColor = value; }
            }
            public byte StoreDataAndDateCheck;
            /// <summary>
            /// These three device records are public fields rather than properties, so a member of
            /// one can be assigned directly on a variable of this struct, whereas a property getter
            /// on a struct would hand back a copy.
            /// </summary>
            public WindLDR.Globals.DEVICE_STRUCT CursorPositionControlDevice;
            public WindLDR.Globals.DEVICE_STRUCT DataLogDataDevice;
            public WindLDR.Globals.DEVICE_STRUCT DateAndTimeDevice;
            private int dummy8;

            public int Dummy8
            {
                get { return dummy8; }
                set { dummy8 = value; }
            }

            /// <summary>
            /// Default constructor; the bool is ignored. Defaults are fixed literals, for example
            /// date format 4, time format 1, size 2, both magnifications 1, align 17, cursor line
            /// type 3, cursor line size 1 and cursor color 30. Colors and all Dummy fields start at
            /// 0, and each device record comes from DEVICE_STRUCT(true).
            /// </summary>
            public DATEANDTIMEDATA_STRUCT(bool dummy)
            {
                totalByte = 0;
                displayType = 0;
                DateFormat = 4;
                timeFormat = 1;
                showDateAndTimeUnderCursor = 0;
                dummy1 = 0;
                dummy2 = 0;
                dummy3 = 0;
                textColor = 0;
                bgTextColor = 0;
                dummy4 = 0;
                size = 2;
                fontType = 1;
                fontStyle = 0;
                heightMagnify = 1;
                widthMagnify = 1;
                dummy5 = 0;
                align = 17;
                dummy6 = 0;
                dummy7 = 0;
                cursorLineType = 3;
                cursorLineSize = 1;
                cursorColor = 30;
                StoreDataAndDateCheck = 0;
                CursorPositionControlDevice = new WindLDR.Globals.DEVICE_STRUCT(true);
                DataLogDataDevice = new WindLDR.Globals.DEVICE_STRUCT(true);
                DateAndTimeDevice = new WindLDR.Globals.DEVICE_STRUCT(true);
                dummy8 = 0;
            }

            /// <summary>
            /// Copies the source with MemberwiseClone alone, with no follow-up step like the one in
            /// LABELDATA_STRUCT. The copy is shallow, so it is independent only as far as its
            /// fields, including the three device records, hold no references.
            /// </summary>
            public DATEANDTIMEDATA_STRUCT(DATEANDTIMEDATA_STRUCT labelDataStruct)
            {
                this = (DATEANDTIMEDATA_STRUCT)labelDataStruct.MemberwiseClone();
            }
        }
        #endregion

        /// <summary>
        /// Groups everything for one Y axis: its number, data type, two flag bytes, two pairs of
        /// min/max records, a log data count, its scale and label records, label text, a list of
        /// per-channel pen records and a name.
        /// </summary>
        public struct YAXIS_STRUCT
        {
            public uint TotalByte;
            public byte AxisNo;
            public byte DataType;
            public byte DeviceFlag;
            public byte DataOverFlag;
            /// <summary>
            /// minimumStruct/maximumStruct and minData/maxData are separate pairs of records, and
            /// the default constructor gives both pairs the same values.
            /// </summary>
            public MIN_STRUCT minimumStruct;
            public MAX_STRUCT maximumStruct;
            public MIN_STRUCT minData;
            public MAX_STRUCT maxData;
            public uint LogDataCount;
            /// <summary>
            /// This field refers to a class instance, so two copies of YAXIS_STRUCT made by
            /// assignment point at the same scale record, and a change through one shows in the
            /// other.
            /// </summary>
            public SCALEDATA_STRUCT yAxisScaleDataStruct;
            public LABELDATA_STRUCT yAxisLabelDataStruct;
            public string yAxisLabelText;
            /// <summary>
            /// Shared the same way: assigning the axis struct copies only the list reference, so
            /// adding a pen record through one copy adds it to both.
            /// </summary>
            public List<PENDATAFORCHANNEL_STRUCT> PenDataStructVTypeList;

            public string YAxisName;

            /// <summary>
            /// Default constructor; the bool is ignored. Data type starts at 2, the axis number,
            /// flags and log count at 0, both strings empty rather than null, and the pen list
            /// empty but non-null.
            /// </summary>
            public YAXIS_STRUCT(bool dummy)
            {
                TotalByte = 0;
                AxisNo = 0;
                DataType = 2;
                DeviceFlag = 0;
                DataOverFlag = 0;
                minimumStruct = new MIN_STRUCT(true);
                maximumStruct = new MAX_STRUCT(true);
                // After MAX_STRUCT's own defaults, element 0 of NonFloatMaxVal is set to 100 in
                // both max records, while the minimum records keep MIN_STRUCT's defaults.
                maximumStruct.MaxUnionData.NonFloatMaxVal[0] = 100;
                minData = new MIN_STRUCT(true);
                maxData = new MAX_STRUCT(true);
                maxData.MaxUnionData.NonFloatMaxVal[0] = 100;
                LogDataCount = 0;
                // Each new axis gets its own scale and label instances, built with their default
                // constructors, so no two axes created here share a scale record.
                yAxisScaleDataStruct = new SCALEDATA_STRUCT(true);
                yAxisLabelDataStruct = new LABELDATA_STRUCT(true);
                yAxisLabelText = string.Empty;
                PenDataStructVTypeList = new List<PENDATAFORCHANNEL_STRUCT>();
                YAxisName = string.Empty;
            }
        }
    }
}

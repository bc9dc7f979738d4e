/*
 * Holds the settings for one chart scale: tick visibility and divisions, tick number formatting,
 * grid style and color, label text, font and magnification, and scale direction. The parameterless
 * constructor fills fixed defaults, except the font index, which it takes from the language in the
 * global options. The copy constructor and Clone copy the fields one by one. XScalePageStruct and
 * YScalePageStruct add no members, so they differ from the base only by type.
 * YScaleCheckStateStruct is a separate pair of check states.
 */
using System;
using System.Drawing;
using System.Xml.Serialization;
using WindLDR.Globals.WindLDROptions;
using WindOINV3.CDC;
using WindOINV3.Common.Enums;

namespace WindOINV3.Common.CommonMemberClasses
{
    /// <summary>
    /// Every field is a value type, an enum or a string. Every property is a plain get/set over one
    /// field with no validation, so no ranges (such as division or digit counts) are checked here.
    /// </summary>
    [Serializable]
    public class ScalePageStruct
    {
        private eCheckState showTicksCheck;
        private short majorDivisions;
        /// <summary>
        /// Backs the MinorDivisions property despite its spelling; the constructors refer to it by
        /// this name.
        /// </summary>
        private short mminorDivisions;
        private eCheckState showTickNumberCheck;
        private Color tickColor;
        private Color tickNumberColor;
        private byte digits;
        private byte floatingDigit;
        private eCheckState eDisplayFloatingPoint;
        private eCheckState showGridCheck;
        private eGridStyle gridType;
        private eLineStyle lineType;
        private Color gridColor;
        private eCheckState showLableCheck;
        private int fontIndex;
        private eTextStyle tickTextStyle;
        private eMagnification tickWidthMagnification;
        private eMagnification tickHeightMagnification;
        private string text;
        private Color labelColor;
        private int textID;
        private byte tick_byFontWidth;
        private byte tick_byFontType;
        private bool isTextIDUpdated;
        private eCheckState useTextManagerForLineChart;
        private eScaleType scaleType;

        public eCheckState ShowTicksCheck
        {
            get { return showTicksCheck; }
            set { showTicksCheck = value; }
        }

        public short MajorDivisions
        {
            get { return majorDivisions; }
            set { majorDivisions = value; }
        }

        public short MinorDivisions
        {
            get { return mminorDivisions; }
            set { mminorDivisions = value; }
        }

        public eCheckState ShowTickNumberCheck
        {
            get { return showTickNumberCheck; }
            set { showTickNumberCheck = value; }
        }

        public Color TickColor
        {
            get { return tickColor; }
            set { tickColor = value; }
        }

        public Color TickNumberColor
        {
            get { return tickNumberColor; }
            set { tickNumberColor = value; }
        }

        public byte Digits
        {
            get { return digits; }
            set { digits = value; }
        }

        public byte FloatingDigit
        {
            get { return floatingDigit; }
            set { floatingDigit = value; }
        }

        public eCheckState EDisplayFloatingPoint
        {
            get { return eDisplayFloatingPoint; }
            set { eDisplayFloatingPoint = value; }
        }

        public eCheckState ShowGridCheck
        {
            get { return showGridCheck; }
            set { showGridCheck = value; }
        }

        public eGridStyle GridType
        {
            get { return gridType; }
            set { gridType = value; }
        }

        public eLineStyle LineType
        {
            get { return lineType; }
            set { lineType = value; }
        }

        public Color GridColor
        {
            get { return gridColor; }
            set { gridColor = value; }
        }

        public eCheckState ShowLableCheck
        {
            get { return showLableCheck; }
            set { showLableCheck = value; }
        }

        public int FontIndex
        {
            get { return fontIndex; }
            set { fontIndex = value; }
        }

        public eTextStyle TickTextStyle
        {
            get { return tickTextStyle; }
            set { tickTextStyle = value; }
        }

        public eMagnification TickWidthMagnification
        {
            get { return tickWidthMagnification; }
            set { tickWidthMagnification = value; }
        }

        public eMagnification TickHeightMagnification
        {
            get { return tickHeightMagnification; }
            set { tickHeightMagnification = value; }
        }

        public string Text
        {
            get { return text; }
            set { text = value; }
        }

        public Color LabelColor
        {
            get { return labelColor; }
            set { labelColor = value; }
        }

        public int TextID
        {
            get { return textID; }
            set { textID = value; }
        }

        public byte Tick_byFontWidth
        {
            get { return tick_byFontWidth; }
            set { tick_byFontWidth = value; }
        }

        public byte Tick_byFontType
        {
            get { return tick_byFontType; }
            set { tick_byFontType = value; }
        }

        public bool IsTextIDUpdated
        {
            get { return isTextIDUpdated; }
            set { isTextIDUpdated = value; }
        }

        public eCheckState UseTextManagerForLineChart
        {
            get { return useTextManagerForLineChart; }
            set { useTextManagerForLineChart = value; }
        }

        public eScaleType ScaleType
        {
            get
            {
                return scaleType;
            }
            set
            {
                scaleType = value;
            }
        }

        /// <summary>
        /// Sets each field to a fixed default except fontIndex, which depends on the language
        /// option at the moment of construction, so instances built under different language
        /// settings can differ.
        /// </summary>
        public ScalePageStruct()
        {
            showTicksCheck = eCheckState.E_UNCHECKED;
            // One major and one minor division; LineChartContants holds other division defaults
            // (DefaultMajor 5, DefaultMinor 2, DEFAULT_X_MAJOR 2), which this constructor does not
            // use.
            majorDivisions = 1;
            mminorDivisions = 1;
            showTickNumberCheck = eCheckState.E_UNCHECKED;
            // Parsing "FF000000" as hex gives the bit pattern 0xFF000000, which is -16777216 as an
            // int. Color.FromArgb reads that as alpha 255 with red, green and blue 0, so the color
            // is opaque black. The grid and label colors below use the same value.
            tickColor = Color.FromArgb(int.Parse("FF000000", System.Globalization.NumberStyles.HexNumber));
            tickNumberColor = Color.FromArgb(int.Parse("FF000000", System.Globalization.NumberStyles.HexNumber));
            digits = 6;
            floatingDigit = 3;
            eDisplayFloatingPoint = eCheckState.E_CHECKED;
            showGridCheck = eCheckState.E_UNCHECKED;
            gridType = eGridStyle.E_GRID_SCALE;
            lineType = eLineStyle.E_SOLID;
            gridColor = Color.FromArgb(int.Parse("FF000000", System.Globalization.NumberStyles.HexNumber));
            showLableCheck = eCheckState.E_UNCHECKED;
            tick_byFontType = 0;
            tickTextStyle = eTextStyle.E_TS_REGULAR;
            tick_byFontWidth = 8;
            tickWidthMagnification = eMagnification.E_MAGNIFICATION_1;
            tickHeightMagnification = eMagnification.E_MAGNIFICATION_0_5;
            // Reads the global options singleton, so that singleton must be usable whenever this
            // object is constructed.
            fontIndex = GetFontIndex();
            text = string.Empty;
            labelColor = Color.FromArgb(int.Parse("FF000000", System.Globalization.NumberStyles.HexNumber));
            textID = 1;
            isTextIDUpdated = false;
            useTextManagerForLineChart = eCheckState.E_UNCHECKED;
            scaleType = eScaleType.Outward;
        }

        /// <summary>
        /// Because every field is a value type or an immutable string, later changes to either
        /// object never affect the other. A null argument throws NullReferenceException at the
        /// first field access. A field added to the class must be copied here too, or copies will
        /// hold its default.
        /// </summary>
        public ScalePageStruct(ScalePageStruct tempScalePageStruct)
        {
            showTicksCheck = tempScalePageStruct.showTicksCheck;
            majorDivisions = tempScalePageStruct.majorDivisions;
            mminorDivisions = tempScalePageStruct.mminorDivisions;
            showTickNumberCheck = tempScalePageStruct.showTickNumberCheck;
            tickColor = tempScalePageStruct.tickColor;
            tickNumberColor = tempScalePageStruct.tickNumberColor;
            digits = tempScalePageStruct.digits;
            floatingDigit = tempScalePageStruct.floatingDigit;
            eDisplayFloatingPoint = tempScalePageStruct.eDisplayFloatingPoint;
            showGridCheck = tempScalePageStruct.showGridCheck;
            gridType = tempScalePageStruct.gridType;
            lineType = tempScalePageStruct.lineType;
            gridColor = tempScalePageStruct.gridColor;
            showLableCheck = tempScalePageStruct.showLableCheck;
            tick_byFontType = tempScalePageStruct.tick_byFontType;
            tickTextStyle = tempScalePageStruct.tickTextStyle;
            tick_byFontWidth = tempScalePageStruct.tick_byFontWidth;
            tickWidthMagnification = tempScalePageStruct.tickWidthMagnification;
            tickHeightMagnification = tempScalePageStruct.tickHeightMagnification;
            fontIndex = tempScalePageStruct.fontIndex;
            text = tempScalePageStruct.text;
            labelColor = tempScalePageStruct.labelColor;
            textID = tempScalePageStruct.textID;
            isTextIDUpdated = tempScalePageStruct.isTextIDUpdated;
            useTextManagerForLineChart = tempScalePageStruct.useTextManagerForLineChart;
            scaleType = tempScalePageStruct.scaleType;
        }

        /// <summary>
        /// Returns the copy typed as object, so callers must cast it. Called on an XScalePageStruct
        /// or YScalePageStruct, it still creates a plain ScalePageStruct, because it calls this
        /// base copy constructor.
        /// </summary>
        public object Clone()
        {
            ScalePageStruct tmpScalePageStruct = new ScalePageStruct(this);
            return tmpScalePageStruct;
        }

        /// <summary>
        /// Compares SelectedLanguage with the static, case-sensitive string.Equals against exactly
        /// "English", "Japanese" and "Chinese". Any other value, including null, leaves the result
        /// at -1 without throwing.
        /// </summary>
        protected int GetFontIndex()
        {
            int index = -1;
            WindLDROptionsData option = WindLDROptionsData.Instance;
            if (string.Equals(option.SelectedLanguage, "English"))
            {
                index = MultiStateLampConstants.FONT_INDEX_EURPOEAN;
            }
            else if (string.Equals(option.SelectedLanguage, "Japanese"))
            {
                index = MultiStateLampConstants.FONT_INDEX_JAPANESE;
            }
            else if (string.Equals(option.SelectedLanguage, "Chinese"))
            {
                index = MultiStateLampConstants.FONT_INDEX_CHINESE;
            }

            return index;
        }
    }

    /// <summary>
    /// Its constructors only forward to the base, so an X scale starts with the same defaults as
    /// any scale; the copy constructor accepts only another XScalePageStruct.
    /// </summary>
    [Serializable]
    public class XScalePageStruct : ScalePageStruct
    {
        public XScalePageStruct()
            : base()
        {

        }

        public XScalePageStruct(XScalePageStruct tempScalePageStruct)
            : base(tempScalePageStruct)
        {

        }
    }

    /// <summary>
    /// This class holds the ycheckstate pass to y scale dialog.
    /// </summary>
    public class YScaleCheckStateStruct
    {
        /// <summary>
        /// get or sets E_TICK.
        /// </summary>
        public eCheckState ShowTick;
        /// <summary>
        /// get or sets E_TICK_NUMBER.
        /// </summary>
        public eCheckState ShowTickNumber;
        /// <summary>
        /// constructor.
        /// </summary>
        public YScaleCheckStateStruct()
        {
            // Both flags start unchecked. Unlike the scale page classes, this type has no
            // [Serializable] attribute and exposes public fields rather than properties.
            ShowTick = eCheckState.E_UNCHECKED;
            ShowTickNumber = eCheckState.E_UNCHECKED;
        }

    }

    /// <summary>
    /// Same shape as XScalePageStruct: no added members and constructors forwarding to
    /// ScalePageStruct.
    /// </summary>
    [Serializable]
    public class YScalePageStruct : ScalePageStruct
    {
        public YScalePageStruct()
            : base()
        {

        }

        public YScalePageStruct(YScalePageStruct tempScalePageStruct)
            : base(tempScalePageStruct)
        {

        }
    }
}

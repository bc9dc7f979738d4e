/*
 * Holds the display settings of a text item on a screen. These cover the string or text ID, the
 * font (index, type, name, or a Windows font object), size index, magnification, line spacing,
 * colors, alignment, position, animation, vertical writing and layer order. Three constructors
 * fill it. One sets defaults that depend on whether the current OI type has outline fonts enabled.
 * One makes a copy of another TextCDC and is used by Clone. One copies the font and text settings
 * of a PartLabelCDC. Both the default font size and type, and the part-label property that
 * fontSizeIndex is taken from, switch on CurrentOITypeHelper.Instance.CurrentOIType.
 */
namespace WindOINV3.CDC
{
    using System;
    using System.Drawing;

    using WindOINV3.Common.MultiOIType;

    /// <summary>
    /// Text CDC
    /// </summary>
    [Serializable]
    public class TextCDC : ScreenEntityCDC
    {
        #region Members

        /// <summary>Text</summary>
        private String text;
        /// <summary>Text Style</summary>
        private eTextStyle textStyle;
        /// <summary>Font index</summary>
        private int fontIndex;
        /// <summary>Font type</summary>
        private byte fontType;
        /// <summary>Font size index</summary>
        private int fontSizeIndex;
        /// <summary>Line spacing</summary>
        private int lineSpacing;
        /// <summary>Width magnification</summary>
        private eMagnification widthMagnification;
        /// <summary>Height magnification</summary>
        private eMagnification heightMagnification;
        /// <summary>Animation</summary>
        private eTextAnimation animation;
        /// <summary>Text color</summary>
        private Color clrText;
        /// <summary>Back ground color</summary>
        private Color clrBackground;
        /// <summary>Shadow color</summary>
        private Color clrShadow;
        /// <summary>Use Text Browser</summary>
        private eCheckState useTextBrowser;
        /// <summary>Text ID</summary>
        private UInt64 textID;
        /// <summary>Text align vertical</summary>
        private eTextAlign textAlignVertical;
        /// <summary>Text align horizontal</summary>
        private eTextAlign textAlignHorizontal;
        /// <summary>Text position</summary>
        private Point ptTextPoint;
        /// <summary>Use Text Area</summary>
        private eCheckState useTextArea;

        /// <summary> Flag that indicates if it is truetype font </summary>
        private bool isWindowsFont;
        /// <summary>
        /// Font settings object used alongside isWindowsFont. The parameterless constructor creates
        /// one, the copy constructor deep-copies it, and the PartLabelCDC constructor leaves it
        /// null.
        /// </summary>
        private WindowsFontCDC winFontCDC;

        /// <summary> Set to true if Vertical Writing is checked. False if otherwise. </summary>
        private eCheckState verticalWriting;
        /// <summary> Font width for truetype: Bold, Semibold, Normal and Thin </summary>
        private Byte fontWidth;

        /// <summary>
        /// Refer to LayerOrderFrontBack enum for more information.
        /// </summary>
        private LayerOrderFrontBack layerOrder;
        /// <summary>
        /// Font name.
        /// </summary>
        private string fontName;

        #endregion Members


        #region Properties

        /// <summary>
        /// Set to Western by the parameterless constructor and copied from the part label by the
        /// conversion constructor.
        /// </summary>
        public string FontName
        {
            get
            {
                return this.fontName;
            }

            set
            {
                this.fontName = value;
            }
        }

        /// <summary>
        /// Set/get text
        /// </summary>
        public String Text
        {
            get { return this.text; }
            set { this.text = value; }
        }
        /// <summary>
        /// Set/get text style
        /// </summary>
        public eTextStyle TextStyle
        {
            get { return this.textStyle; }
            set { this.textStyle = value; }
        }
        /// <summary>
        /// Set/get font index
        /// </summary>
        public int FontIndex
        {
            // FontIndex is -1 after the parameterless constructor; the conversion constructor
            // takes the part label's value.
            get { return this.fontIndex; }
            set { this.fontIndex = value; }
        }
        /// <summary>
        /// Font type defaults to 50 with outline fonts enabled and to 2 otherwise. It stays 0 when
        /// no OI type is current.
        /// </summary>
        public byte FontType
        {
            get { return this.fontType; }
            set { this.fontType = value; }
        }
        /// <summary>
        /// Set/get font size index
        /// </summary>
        public int FontSizeIndex
        {
            // With outline fonts enabled, the conversion constructor fills this from
            // OutlineFontSize instead of FontSizeIndex, so which part-label property it came from
            // depends on the OI type's font mode.
            get { return this.fontSizeIndex; }
            set { this.fontSizeIndex = value; }
        }
        /// <summary>
        /// Set/get line spacing
        /// </summary>
        public int LineSpacing
        {
            get { return this.lineSpacing; }
            set { this.lineSpacing = value; }
        }
        /// <summary>
        /// Set/get width magnification
        /// </summary>
        public eMagnification WidthMagnification
        {
            get { return this.widthMagnification; }
            set { this.widthMagnification = value; }
        }
        /// <summary>
        /// Set/get height mag
        /// </summary>
        public eMagnification HeightMagnification
        {
            get { return this.heightMagnification; }
            set { this.heightMagnification = value; }
        }
        /// <summary>
        /// Set/get animation
        /// </summary>
        public eTextAnimation Animation
        {
            get { return this.animation; }
            set { this.animation = value; }
        }
        /// <summary>
        /// Set/get color text
        /// </summary>
        public Color ClrText
        {
            get { return this.clrText; }
            set { this.clrText = value; }
        }
        /// <summary>
        /// Set/get color background
        /// </summary>
        public Color ClrBackground
        {
            // No constructor here assigns a background other than by copying, so it stays
            // Color.Empty after the parameterless and conversion constructors.
            get { return this.clrBackground; }
            set { this.clrBackground = value; }
        }
        /// <summary>
        /// Set/get color shadow
        /// </summary>
        public Color ClrShadow
        {
            get { return this.clrShadow; }
            set { this.clrShadow = value; }
        }
        /// <summary>
        /// Set/get text browser
        /// </summary>
        public eCheckState UseTextBrowser
        {
            get { return this.useTextBrowser; }
            set { this.useTextBrowser = value; }
        }
        /// <summary>
        /// Set/get unit text id
        /// </summary>
        public UInt64 TextID
        {
            get { return this.textID; }
            set { this.textID = value; }
        }
        /// <summary>
        /// Set/get text align
        /// </summary>
        public eTextAlign TextAlignVertical
        {
            get { return this.textAlignVertical; }
            set { this.textAlignVertical = value; }
        }
        /// <summary>
        /// Set/get text align
        /// </summary>
        public eTextAlign TextAlignHorizontal
        {
            get { return this.textAlignHorizontal; }
            set { this.textAlignHorizontal = value; }
        }
        /// <summary>
        /// Point is a struct, so this getter returns a copy. To move the text, assign a new Point
        /// instead of changing X or Y of the returned value.
        /// </summary>
        public Point PtTextPoint
        {
            get { return this.ptTextPoint; }
            set { this.ptTextPoint = value; }
        }
        /// <summary>
        /// Construct to indicate to use text area or not
        /// </summary>
        public eCheckState UseTextArea
        {
            get { return this.useTextArea; }
            set { this.useTextArea = value; }
        }

        public bool IsWindowsFont
        {
            get
            {
                return this.isWindowsFont;
            }

            set
            {
                this.isWindowsFont = value;
            }
        }

        /// <summary>
        /// Can be null after the PartLabelCDC conversion constructor, or after copying a TextCDC
        /// whose font object was null, so readers should check it before use.
        /// </summary>
        public WindowsFontCDC WinFontCDC
        {
            get
            {
                return this.winFontCDC;
            }
            set
            {
                this.winFontCDC = value;
            }
        }


        public eCheckState VerticalWriting
        {
            get
            {
                return this.verticalWriting;
            }

            set
            {
                this.verticalWriting = value;
            }
        }

        public byte FontWidth
        {
            get
            {
                return this.fontWidth;
            }

            set
            {
                this.fontWidth = value;
            }
        }

        public LayerOrderFrontBack LayerOrder
        {
            get
            {
                return this.layerOrder;
            }

            set
            {
                this.layerOrder = value;
            }
        }  
        #endregion Properties


        #region Constructors

        public TextCDC( )
            : base()
        {
            // The position and font object are created up front, so a text built by this
            // constructor starts with a non-null WinFontCDC.
            this.ptTextPoint = new Point( );
            this.winFontCDC = new WindowsFontCDC( );
            // Text starts as an empty string here, while the PartLabelCDC constructor leaves it
            // null.
            this.text = String.Empty;
            this.heightMagnification = eMagnification.E_MAGNIFICATION_1;
            this.widthMagnification = eMagnification.E_MAGNIFICATION_1;
            this.textAlignHorizontal = eTextAlign.E_ALIGN_CENTER;
            this.textAlignVertical = eTextAlign.E_ALIGN_CENTER;
            this.clrText = Color.White;
            this.clrShadow = Color.Black;
            this.fontIndex = -1;
            this.EntityType = eEntityType.E_TEXT;
            this.layerOrder = LayerOrderFrontBack.BACK_LAYER;
            this.fontName = "Western";
            // The size and type defaults need the current OI type; when it is null, both stay 0.
            // Example: an OI type with outline fonts enabled gives fontSizeIndex 16 and fontType
            // 50, otherwise 8 and 2.
            if( WindOINV3.Common.MultiOIType.CurrentOITypeHelper.Instance.CurrentOIType != null )
            {
                fontSizeIndex = (CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled()) ? 16 : 8;
                fontType = (CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled()) ? (byte)50 : (byte)2;
                this.lineSpacing = 0;
            }
        }

        /// <summary>
        /// Clone constructor
        /// </summary>
        /// <param name="a_TextCDC"></param>
        public TextCDC( TextCDC a_TextCDC )
            : base( a_TextCDC )
        {
            // Every field is copied one by one, so a field added to this class is lost on Clone
            // unless it is also added here.
            this.text = a_TextCDC.text;
            this.textStyle = a_TextCDC.textStyle;
            this.fontIndex = a_TextCDC.fontIndex;
            this.fontType = a_TextCDC.fontType;
            this.fontSizeIndex = a_TextCDC.fontSizeIndex;
            this.lineSpacing = a_TextCDC.lineSpacing;
            this.widthMagnification = a_TextCDC.widthMagnification;
            this.heightMagnification = a_TextCDC.heightMagnification;
            this.animation = a_TextCDC.animation;
            this.clrText = a_TextCDC.clrText;
            this.clrBackground = a_TextCDC.clrBackground;
            this.clrShadow = a_TextCDC.clrShadow;
            this.useTextBrowser = a_TextCDC.useTextBrowser;
            this.textID = a_TextCDC.textID;
            this.textAlignVertical = a_TextCDC.textAlignVertical;
            this.textAlignHorizontal = a_TextCDC.textAlignHorizontal;
            // Point is a value type, so this builds the same copy a plain assignment would.
            this.ptTextPoint = new Point( a_TextCDC.ptTextPoint.X, a_TextCDC.ptTextPoint.Y );
            this.useTextArea = a_TextCDC.useTextArea;

            this.isWindowsFont = a_TextCDC.isWindowsFont;
            // The font object is deep-copied through its own copy constructor, so the clone can
            // change fonts without touching the source. A null source leaves the clone's
            // WinFontCDC null.
            if( a_TextCDC.winFontCDC != null )
            {
                this.winFontCDC = new WindowsFontCDC( a_TextCDC.winFontCDC );
            }

            this.verticalWriting = a_TextCDC.verticalWriting;
            this.fontWidth = a_TextCDC.fontWidth;

            // EntityType, ptStart and ptEnd are assigned again after base(a_TextCDC), so the
            // source's values hold whatever the base copy did.
            this.EntityType = a_TextCDC.EntityType;
            this.layerOrder = a_TextCDC.layerOrder;
            this.fontName = a_TextCDC.fontName;
            this.ptStart = a_TextCDC.ptStart;
            this.ptEnd = a_TextCDC.ptEnd;
        }

        /// <summary>
        /// Converts a part label's text and font settings into a text item. It starts from base()
        /// instead of this(), so none of the parameterless TextCDC defaults apply. Text and
        /// WinFontCDC stay null, and line spacing, animation, background and shadow colors,
        /// position, text area and layer order keep their type defaults.
        /// </summary>
        public TextCDC( PartLabelCDC a_PartLabelCDC )
            : base()
        {
            this.textStyle = a_PartLabelCDC.TextStyle;
            this.fontIndex = a_PartLabelCDC.FontIndex;
            this.fontType = a_PartLabelCDC.FontType;
            // The outline font size is used only when an OI type is current and has outline fonts
            // on; a null OI type falls through to FontSizeIndex. Example: with outline on and
            // OutlineFontSize 20, fontSizeIndex becomes 20 whatever FontSizeIndex holds.
            if( CurrentOITypeHelper.Instance.CurrentOIType != null && CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled() )
            {
                this.fontSizeIndex = a_PartLabelCDC.OutlineFontSize;
            }
            else
            {    

                this.fontSizeIndex = a_PartLabelCDC.FontSizeIndex;
            }
            this.widthMagnification = a_PartLabelCDC.WidthMagnification;
            this.heightMagnification = a_PartLabelCDC.HeightMagnification;
            // Text color is always black here, whatever the label holds, while the parameterless
            // constructor uses white.
            this.clrText = Color.Black;

            this.useTextBrowser = a_PartLabelCDC.UseTextBrowser;
            this.textID = a_PartLabelCDC.UnitTextID;
            this.textAlignVertical = a_PartLabelCDC.TextAlignVertical;
            this.textAlignHorizontal = a_PartLabelCDC.TextAlignHorizontal;

            // Only the flag is copied, not a Windows font object, so a label with IsWindowsFont
            // true yields true here with a null WinFontCDC.
            this.isWindowsFont = a_PartLabelCDC.IsWindowsFont;


            this.verticalWriting = a_PartLabelCDC.VerticalWriting;
            this.fontWidth = a_PartLabelCDC.FontWidth;

            // EntityType is taken from the label, so the result keeps the label's entity type
            // instead of E_TEXT.
            this.EntityType = a_PartLabelCDC.EntityType;
            this.fontName = a_PartLabelCDC.FontName;
        }

        #endregion Constructors


        #region Public Methods

        #region ICloneable Members

        /// <summary>
        /// Clone function
        /// </summary>
        /// <returns></returns>
        public override object Clone( )
        {
            // Clone goes through the field-by-field copy constructor, which gives a separate
            // WinFontCDC when the source has one.
            return new TextCDC( this );
        }

        #endregion

        #endregion Public Methods
    }
}

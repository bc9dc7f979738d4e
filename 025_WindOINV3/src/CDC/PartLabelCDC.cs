/*
 * Holds a part's ON and OFF label settings (text, colors, text-manager IDs and a Windows font
 * size) on top of its base part data, and measures label text for each kind of font.
 * GetTextMaxSizeByTextManager looks up a text ID in either the global or the part-library message
 * browser. It then passes the text to the bitmap, outline or Windows font measure; the stroke
 * measure instead works from the line count and the longest line. The CalculateMultiState methods
 * loop over the texts or text IDs that a subclass returns from the two list methods, which return
 * empty lists here, and keep the largest width and height found. Clone builds a copy through the
 * copy constructor, while PartLabelCDCCopy writes selected label fields from one given instance
 * into another.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using WindOINV3.Common.CommonInterface;
using WindOINV3.GlobalLibrary.WNVGlobalHelper;

namespace WindOINV3.CDC
{
    [Serializable]
    public class PartLabelCDC : PartDataCDC, IMultiStateTextSizeCalculation, IGetTextSize
    {
        private Color m_clrONLabelColor;
        private string m_sONLabel;
		private Color m_clrOFFLabelColor;
		private string m_sOFFLabel ;
        private eCheckState m_eSetByState;
        private UInt64 m_ulONTextID;
        private UInt64 m_ulOFFTextID;
        /// <summary>
        /// Left out of serialization, so a deserialized object holds a Size of 0 by 0 here until it
        /// is set again.
        /// </summary>
        [NonSerialized]
        private Size m_szWindowsFont ;
        private Color plateColorViewTab;

        /// <summary>
        /// Packed ARGB form of OFFLabelColor, kept in step by that property's setter; the ON label
        /// color has no such mirror.
        /// </summary>
        private int argbOffLableColor;
        private Color textColorFormatTab;
        private bool isOFFTextIDUpdate;
        private bool isONTextIDUpdate;
        private bool isComplexComponent;

        #region Property
        /// <summary>
        /// Representation style of a button, default and current; a multi-function button hands
        /// both to the bit button it is saved as (MultiFunctionButtonSO).
        /// </summary>
        public int RepresentationStyleDefault { get; set; }
        public int RepresentationStyleCurrent { get; set; }

        public Color ONLabelColor
		{
			get { return m_clrONLabelColor; }
			set { m_clrONLabelColor = value; }
		}
		public string ONLabel
		{
			get { return m_sONLabel; }
			set { m_sONLabel = value; }
		}
		public Color OFFLabelColor
		{
			get { return m_clrOFFLabelColor; }
			// Refreshes the ARGB mirror; for example, Color.Black stores -16777216.
			set { m_clrOFFLabelColor = value;
                ArgbOffLableColor = m_clrOFFLabelColor.ToArgb();
            }
		}
		public Color ViewTabPlateClr
		{
			get { return plateColorViewTab; }
			set { plateColorViewTab = value; }
		}
		public Color FormatTabTextClr
		{
			get { return textColorFormatTab; }
			set {textColorFormatTab = value; }
		}
		public string OFFLabel
		{
			get { return m_sOFFLabel; }
			set { m_sOFFLabel = value; }
		}
        public eCheckState SetByState
		{
			get { return m_eSetByState; }
			set { m_eSetByState = value; }
		}
		public UInt64 ONTextID
		{
			get { return m_ulONTextID ; }
			set { m_ulONTextID = value; }
		}
		public UInt64 OFFTextID
		{
			get { return m_ulOFFTextID; }
			set { m_ulOFFTextID = value; }
		}
		public Size WindowsFont
		{
			get { return m_szWindowsFont; }
			set { m_szWindowsFont = value; }
		}
		public bool IsOFFTextIDUpdate
		{
			get { return isOFFTextIDUpdate; }
			set { isOFFTextIDUpdate = value; }
        }
        public bool IsONTextIDUpdate
        {
            get { return isONTextIDUpdate; }
            set { isONTextIDUpdate = value; }
        }
        public int ArgbOffLableColor { get => argbOffLableColor; set => argbOffLableColor = value; }
        public bool IsComplexComponent { get => isComplexComponent; set => isComplexComponent = value; }
        #endregion
        /// <summary>
        /// This constructor starts the ON label black, while the entity ID constructor below starts
        /// it white. Both center the text horizontally, start with empty labels and text IDs of 0,
        /// and fill the OFF label's ARGB value from its color.
        /// </summary>
        public PartLabelCDC()
			:base()
		{
			m_clrONLabelColor = Color.Black;
			m_clrOFFLabelColor = Color.Black;
			m_eSetByState = eCheckState.E_UNCHECKED;
			m_ulONTextID = 0;
			m_ulOFFTextID = 0;
			TextAlignHorizontal = eTextAlign.E_ALIGN_CENTER;
			m_szWindowsFont = new Size(0, 0);
			m_sOFFLabel = string.Empty;
			m_sONLabel = string.Empty;
            ArgbOffLableColor = m_clrOFFLabelColor.ToArgb();
            isComplexComponent = false;
        }
		public PartLabelCDC(int  entityID) : base(entityID)
		{
			m_clrONLabelColor = Color.White;
			m_clrOFFLabelColor =  Color.Black;
			m_eSetByState = eCheckState.E_UNCHECKED;
			m_ulONTextID = 0;
			m_ulOFFTextID = 0;
			TextAlignHorizontal = eTextAlign.E_ALIGN_CENTER;
			m_szWindowsFont = new Size(0, 0);
			m_sOFFLabel = string.Empty;
			m_sONLabel = string.Empty;
            ArgbOffLableColor = m_clrOFFLabelColor.ToArgb();
            isComplexComponent = false;
        }
		/// <summary>
		/// Copies this class's fields after the base copy. The OFF label ARGB value is taken from
		/// the source as stored, not recomputed from the copied color.
		/// </summary>
		public PartLabelCDC(PartLabelCDC a_PartLabelCDC) : base(a_PartLabelCDC)
        {
            this.m_clrONLabelColor = a_PartLabelCDC.m_clrONLabelColor;
			this.m_sONLabel = a_PartLabelCDC.m_sONLabel;
			this.m_clrOFFLabelColor = a_PartLabelCDC.m_clrOFFLabelColor;
			this.m_sOFFLabel = a_PartLabelCDC.m_sOFFLabel;
			this.m_eSetByState = a_PartLabelCDC.m_eSetByState;
			this.m_ulONTextID = a_PartLabelCDC.m_ulONTextID;
			this.m_ulOFFTextID = a_PartLabelCDC.m_ulOFFTextID;
			this.m_szWindowsFont = a_PartLabelCDC.m_szWindowsFont;
            this.ViewTabPlateClr = a_PartLabelCDC.ViewTabPlateClr;
            this.ArgbOffLableColor = a_PartLabelCDC.ArgbOffLableColor;
            this.FormatTabTextClr = a_PartLabelCDC.FormatTabTextClr;
            this.isOFFTextIDUpdate = a_PartLabelCDC.isOFFTextIDUpdate;
            this.isONTextIDUpdate = a_PartLabelCDC.isONTextIDUpdate;
            this.isComplexComponent = a_PartLabelCDC.isComplexComponent;
        }

        /// <summary>
        /// Acts only on its two arguments; the instance it is called on is neither read nor
        /// changed. Besides this class's label fields, it carries over the Windows font flag, the
        /// ON and OFF Windows font settings, the text browser flag and the action mode.
        /// </summary>
        public void PartLabelCDCCopy(ref PartLabelCDC sourcePartLabelCDC, ref PartLabelCDC destPartLabelCDC)
        {
            destPartLabelCDC.m_clrONLabelColor = sourcePartLabelCDC.m_clrONLabelColor;
            destPartLabelCDC.m_sONLabel = sourcePartLabelCDC.m_sONLabel;
            destPartLabelCDC.m_clrOFFLabelColor = sourcePartLabelCDC.m_clrOFFLabelColor;
            destPartLabelCDC.m_sOFFLabel = sourcePartLabelCDC.m_sOFFLabel;
            destPartLabelCDC.m_eSetByState = sourcePartLabelCDC.m_eSetByState;
            destPartLabelCDC.m_ulONTextID = sourcePartLabelCDC.m_ulONTextID;
            destPartLabelCDC.m_ulOFFTextID = sourcePartLabelCDC.m_ulOFFTextID;
            destPartLabelCDC.m_szWindowsFont = sourcePartLabelCDC.m_szWindowsFont;
            destPartLabelCDC.ArgbOffLableColor = sourcePartLabelCDC.ArgbOffLableColor;
            destPartLabelCDC.IsWindowsFont = sourcePartLabelCDC.IsWindowsFont;
            destPartLabelCDC.WinFontOFFCDC = sourcePartLabelCDC.WinFontOFFCDC;
            destPartLabelCDC.WinFontONCDC = sourcePartLabelCDC.WinFontONCDC;
            destPartLabelCDC.UseTextBrowser = sourcePartLabelCDC.UseTextBrowser;
            destPartLabelCDC.ActionMode = sourcePartLabelCDC.ActionMode;
        }


        public override object Clone()
        {
            return new PartLabelCDC(this);
        }

        public override List<string> GetCrossReferenceInformation()
        {
            return base.GetCrossReferenceInformation();
        }
        public Size GetBitmapTextSize(DrawBitmapFontStruct bitmapFontInfo)
        {
            return Helper.ToGetBitmapFontTextMaxSize(bitmapFontInfo);
        }

        public Size GetOutlineTextSize(string text, int size, int fontIndex, bool isVerticalWriting, bool is7Seg, int lineSpacing = 0)
        {
            return Helper.ToGetOutlineFontTextMaxSize(text, size, fontIndex, isVerticalWriting, is7Seg, lineSpacing);
        }

        public Size GetStrokeTextSize(string text)
        {
            // Splits the text into lines with the helper, then measures the resulting array.
            string[] lineArray = Helper.GetLineArray(text);
            return GetStrokeTextSize(lineArray);
        }

        /// <summary>
        /// Estimates the text box from the stroke font size. The width is the longest line's
        /// character count times the size, and the height is the line count times twice the size.
        /// For example, lines "AB" and "ABCD" at size 8, with "ABCD" reported as the longest, give
        /// a box 4 * 8 = 32 wide and 2 * 16 = 32 high.
        /// </summary>
        public Size GetStrokeTextSize(string[] lineArray)
        {
            string longestText = string.Empty;
            int longestIndex = 0;
            int width = 0;
            int height = 0;
            int size = Helper.GetStrokeFontSize(this);
            // The helper fills longestText by reference; if it leaves the string empty, the width
            // is 0, and an empty array gives a height of 0.
            Helper.GetLongestLineInfoByStroke(lineArray, ref longestIndex, ref longestText);
            width = longestText.Length * size;
            height = lineArray.Length * (size * 2);
            return new Size(width, height);
        }

        public Size GetWindowsFontTextSize(string[] lineArray, LOGFONT textFont, int characterPitch, int spaceBetweenLines, float scaleZoom)
        {
            return Helper.ToGetWindowsFontTextMaxSize(lineArray, textFont, characterPitch, spaceBetweenLines, scaleZoom);
        }

        /// <summary>
        /// Returns a Size of 0 by 0 when textID is 0 or negative, or when the message text turns
        /// out to be empty.
        /// </summary>
        public Size GetTextMaxSizeByTextManager(int textID, float scaleZoom, float xMagnification, float yMagnification, int size = 0, int lineSpacing = 0, List<Common.CDC.DataDisplayCDC.MessageDisplayCDC.CHANNEL_INFO_STRUCT> channelList = null, bool isPartLib = false)
        {
            Size textSize = new Size();
            WindowsFontCDC windowsFont = new WindowsFontCDC();
            MessageCDC message = new MessageCDC();
            int fontIndex = 0;
            string textString = string.Empty;
            if (textID > 0)
            {
                // isPartLib decides which message browser the text is read from.
                MessageBrowserCDC messageBrowserCDC = isPartLib ? Helper.CurrentPartLibMessageBrowserCDC : Helper.GlobalMessageBrowserCDC;
                // Text IDs are 1-based, while the key uses a 0-based index within the current
                // display text group; for example, textID 5 looks up index 4.
                var key = Tuple.Create(messageBrowserCDC.DisplayTextGroupIndex, textID - 1);
                if (messageBrowserCDC.MessageRefDic.ContainsKey(key))
                {
                    fontIndex = messageBrowserCDC.MessageRefDic[key].FontIndex;
                    message = messageBrowserCDC.MessageRefDic[key];
                    windowsFont = (WindowsFontCDC)messageBrowserCDC.MessageRefDic[key].WinFontCDC.Clone();
                    windowsFont.FontInfo = Helper.ToGetFontInfo();
                }
                else
                {
                    // When there is no entry, font index 0 and a new default font are used, and
                    // message stays a new MessageCDC; the text is still fetched and measured with
                    // these defaults.
                    fontIndex = 0;
                    windowsFont = new WindowsFontCDC();
                }

                textString = messageBrowserCDC.GetMessageString(messageBrowserCDC.DisplayTextGroupIndex, textID - 1);
                if (channelList != null)
                {
                    // Only when channel information is given are doubled backslashes collapsed to
                    // one and device display spacing added before measuring.
                    textString = textString.Replace(@"\\", @"\");
                    textString = Helper.AddDeviceDisplaySpace(channelList, textString);
                }
                string[] lineArray = Helper.GetLineArray(textString);
                if (!string.IsNullOrEmpty(textString))
                {
                    // Bitmap font indexes then branch on the message's font type: outline fonts
                    // use the outline measure with the given size and line spacing, and other
                    // types use the bitmap measure with the magnifications. Any index that is not
                    // a bitmap font goes to the Windows font measure.
                    if (Helper.isBitMapFont(fontIndex))
                    {
						DrawBitmapFontStruct bitmapFontInfo = new DrawBitmapFontStruct
						{
							textToBeDrawn = textString,
							fontIndex = fontIndex,
							fontInfo = windowsFont.FontInfo,
							xMagnification = xMagnification,
							yMagnification = yMagnification,
							textStyle = TextStyle,
							textColor = Color.Black,
							backgroundColor = Color.White,
							shadowColor = Color.White,
							isVertical = VerticalWriting == eCheckState.E_CHECKED
						};
						if (Helper.IsOutLineFont(message.FontType))
                        {
                            // Vertical text is converted before the outline measure so the size
                            // follows the vertical layout.
                            if (VerticalWriting == eCheckState.E_CHECKED)
                            {
                                textString = Helper.ConvertStringToVertical(textString);
                            }
                            textSize = GetOutlineTextSize(textString, size, fontIndex, VerticalWriting == eCheckState.E_CHECKED, false, lineSpacing);
                        }
                        else
                        {
                            textSize = GetBitmapTextSize(bitmapFontInfo);
                        }
                    }
                    else
                    {
                        // The lines are re-encoded with the font's code page before they are
                        // measured.
                        Encoding textEncoding = Helper.GetWindowsEncoding(windowsFont.CodePage, isPartLib);
                        lineArray = Helper.ToGetEncodedTextForWindows(lineArray, textEncoding);
                        LOGFONT font = new LOGFONT(windowsFont.WinLogFont);
                        // The font height comes from the stored size times the zoom, truncated to
                        // an int; for example, size 13 at zoom 1.5 gives 19.5, which is passed on
                        // as 19.
                        font.lfHeight = WNVHelperFunction.GetWindowsLogFontHeightBySize((int)(Convert.ToInt32(windowsFont.Size) * scaleZoom));
                        font = Helper.GetCurrentSelectedFontSettings(font);
                        textSize = GetWindowsFontTextSize(lineArray, font, Convert.ToInt32(windowsFont.CharacterPitch), Convert.ToInt32(windowsFont.SpaceBetweenLines), scaleZoom);
                    }
                }
            }
            return textSize;
        }
        /// <summary>
        /// Does not reset maxWidth or maxHeight, so the values passed in act as a floor; the bitmap
        /// and stroke variants start from 0 instead. The magnifications start at 1 and are then set
        /// by the helper from this label's settings. Each text ID above 0 is measured with the
        /// outline font size and line spacing, looked up in the part library when isPartLib is set.
        /// </summary>
        public virtual void CalculateMultiStateTotalSizeByTextManager(float scaleZoom, ref int maxWidth, ref int maxHeight, bool isPartLib = false)
        {
            Size textSize = new Size();
            float xMagnification = 1;
            float yMagnification = 1;
            Helper.GetMagnification(ref xMagnification, ref yMagnification, this);
            foreach (int textID in GetMultiStateTextIDList())
            {
                if (textID > 0)
                {
                    int size = 0;
                    size = OutlineFontSize;
                    // Because the call goes through IGetTextSize, a subclass that re-implements
                    // the interface supplies the measurement.
                    textSize = ((IGetTextSize)this).GetTextMaxSizeByTextManager(textID, scaleZoom, xMagnification, yMagnification, size, LineSpacing, null, isPartLib: isPartLib);
                    maxWidth = maxWidth < textSize.Width ? textSize.Width : maxWidth;
                    maxHeight = maxHeight < textSize.Height ? textSize.Height : maxHeight;
                }
            }
        }
        /// <summary>
        /// Resets both maxima to 0, so the result is 0 by 0 when there are no non-empty messages.
        /// Each message is measured with a copy of bitmapFontParam in which only the text is
        /// replaced.
        /// </summary>
        public virtual void CalculateMultiStateBitmapFontTotalSize(DrawBitmapFontStruct bitmapFontParam, ref int maxWidth, ref int maxHeight, int size = 0, int lineSpacing=0)
        {
			maxWidth = 0;
			maxHeight = 0;
			Size textSize = new Size();
			foreach (string message in GetMultiStateMessageList())
			{
				if (!string.IsNullOrEmpty(message))
				{
					var bitMapFont = new DrawBitmapFontStruct
					{
						textToBeDrawn = message,
						fontIndex = bitmapFontParam.fontIndex,
						fontInfo = bitmapFontParam.fontInfo,
						xMagnification = bitmapFontParam.xMagnification,
						yMagnification = bitmapFontParam.yMagnification,
						textStyle = bitmapFontParam.textStyle,
						textColor = bitmapFontParam.textColor,
						backgroundColor = bitmapFontParam.backgroundColor,
						shadowColor = bitmapFontParam.shadowColor,
						isVertical = bitmapFontParam.isVertical
					};
					// The font type tested is this label's own, not each message's, so every
					// message takes the same branch.
					if (Helper.IsOutLineFont(FontType))
					{
						string outlineTextString = message;
						if (bitMapFont.isVertical)
						{
							outlineTextString = Helper.ConvertStringToVertical(outlineTextString);
						}
						textSize = GetOutlineTextSize(outlineTextString, size, bitMapFont.fontIndex, bitMapFont.isVertical, false, lineSpacing);
					}
					else
					{
						textSize = ((IGetTextSize)this).GetBitmapTextSize(bitMapFont);
					}
					maxWidth = maxWidth < textSize.Width ? textSize.Width : maxWidth;
					maxHeight = maxHeight < textSize.Height ? textSize.Height : maxHeight;
				}
			}
		}
        /// <summary>
        /// fontSize is set from the stroke font size even when no message is measured, and both
        /// maxima start from 0.
        /// </summary>
        public virtual void CalculateMultiStateStrokeFontTotalSize(ref int maxWidth, ref int maxHeight, ref int fontSize)
        {
			maxWidth = 0;
			maxHeight = 0;
			Size textSize = new Size();
			fontSize = Helper.GetStrokeFontSize(this);
			foreach (string message in GetMultiStateMessageList())
			{
				if (!string.IsNullOrEmpty(message))
				{
					textSize = ((IGetTextSize)this).GetStrokeTextSize(message);
					maxWidth = maxWidth < textSize.Width ? textSize.Width : maxWidth;
					maxHeight = maxHeight < textSize.Height ? textSize.Height : maxHeight;
				}
			}
		}
        public virtual void CalculateMultiStateWindowsFontTotalSize(float scaleZoom, ref int maxWidth, ref int maxHeight, bool isPartLib = false)
        {
        }
        /// <summary>
        /// Returns an empty list here, so the message-based multi-state loops measure nothing
        /// unless a subclass supplies texts.
        /// </summary>
        public virtual List<string> GetMultiStateMessageList()
        {
            return new List<string>();
        }
        /// <summary>
        /// Returns an empty list here; without an override,
        /// CalculateMultiStateTotalSizeByTextManager leaves the maxima as they were passed in.
        /// </summary>
        public virtual List<int> GetMultiStateTextIDList()
        {
            return new List<int>();
        }
        public bool IsNeedCalculateTextSize()
        {
            return TextAlignHorizontal == eTextAlign.E_ALIGN_CENTER_LEFT || TextAlignHorizontal == eTextAlign.E_ALIGN_LEFT_RIGHT || TextAlignVertical == eTextAlign.E_ALIGN_CENTER_TOP;
        }
    }
}

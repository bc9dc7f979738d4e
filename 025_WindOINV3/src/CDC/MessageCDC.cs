using System;
using System.Drawing;
using WindOINV3.Common;
using WindLDR.Globals.WindLDROptions;

namespace WindOINV3.CDC
{
    /// <summary>
    /// Message text shown on a part, plus its font choice, colour and any pre-rendered font bitmap.
    /// Copies are made through the copy constructor, which clones the Windows font settings but
    /// shares the bitmap array.
    /// </summary>
    [Serializable]
    public class MessageCDC : BaseCDC
    {
        #region Private Members
        /// <summary>
        /// Text to display
        /// </summary>
        string message = string.Empty;

        /// <summary>
        /// Colour of the text
        /// </summary>
        Color messageColor = Color.FromArgb(int.Parse("FF000000", System.Globalization.NumberStyles.HexNumber));
        private int fontIndex;
        private string fontName = string.Empty;
        private WindowsFontCDC winFontCDC;
        private byte m_byFontType;

        private byte[] fontimg;
        private uint bitmapDataSize;
        private Int16 bitmapSizeX;
        private Int16 bitmapSizeY;
        #endregion

        #region Public Members

        /// <summary>
        /// Set Is Modified to true of winFontCDC if font is never used is true.
        /// </summary>
        private void SetIsModified()
        {
            // Only font index 8 forwards changes to the Windows font settings. Any other index
            // leaves IsModified untouched, and a null winFontCDC is skipped.
            if (8 == this.fontIndex && this.winFontCDC != null)
            {
                this.winFontCDC.IsModified = true;

            }
        }

        public bool IsEmptyMessageCDC()
        {
            bool isEmpty = false;
            // The defaults to compare against are built fresh, so they follow the language
            // selected at the time of the call. A message saved under one language can stop
            // counting as empty after the language changes.
            MessageCDC msgCDC = new MessageCDC();
            // Only text, font index and colour decide emptiness. Font name, bitmap data and font
            // type are ignored.
            if( ((this.Message == msgCDC.Message) && (this.FontIndex == msgCDC.FontIndex) &&
                (this.MessageColor == msgCDC.MessageColor)) )
            {
                isEmpty = true;
            }
            return isEmpty;
        }

        /// <summary>
        /// Gets or sets the Font name of the message.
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
                //To mark a screen modified On setting the desired changes in the font properties
                SetIsModified();
            }
        }

        /// <summary>
        /// Gets or sets the message.
        /// </summary>
        public string Message
        {
            get
            {
                return this.message;
            }
            set
            {
                this.message = value;
                //To mark a screen modified On setting the desired changes in the font properties
                SetIsModified();
            }
        }

        /// <summary>
        /// Gets or sets the font index of the message
        /// </summary>
        public int FontIndex
        {
            get
            {
                return this.fontIndex;
            }
            set
            {
                this.fontIndex = value;
                //To mark a screen modified On setting the desired changes in the font properties
                SetIsModified();
            }
        }

        /// <summary>
        /// Gets or sets the colour of the message
        /// </summary>
        public Color MessageColor
        {
            get
            {
                return this.messageColor;
            }
            // Unlike the font-related setters, a colour change does not call SetIsModified.
            set
            {
                this.messageColor = value;
            }
        }

        public byte[] FontImg
        {
            get
            {
                return this.fontimg;
            }
            set
            {
                this.fontimg = value;
            }
        }
        public UInt32 BitmapDataSize
        {
            get
            {
                return this.bitmapDataSize;
            }
            set
            {
                this.bitmapDataSize = value;
            }
        }
        public Int16 BitmapSizeX
        {
            get
            {
                return this.bitmapSizeX;
            }
            set
            {
                this.bitmapSizeX = value;
            }
        }
        public Int16 BitmapSizeY
        {
            get
            {
                return this.bitmapSizeY;
            }
            set
            {
                this.bitmapSizeY = value;
            }
        }

        public WindowsFontCDC WinFontCDC
        {
            get
            {
                return this.winFontCDC;
            }
            set
            {
                this.winFontCDC = value;
                //To mark a screen modified On setting the desired changes in the font properties
                SetIsModified();
            }
        }

        public byte FontType
        {
            get { return m_byFontType; }
            set { m_byFontType = value; }
        }

        #endregion

        #region Constructor
        public MessageCDC()
        {
            // The index starts at 0 and stays 0 for any language other than these three. The three
            // checks are independent, so at most one of them matches.
            if (WindLDROptionsData.Instance.SelectedLanguage.Equals("English"))
            {
                fontIndex = 0;
            }

            if (WindLDROptionsData.Instance.SelectedLanguage.Equals("Japanese"))
            {
                fontIndex = 1;
            }

            if (WindLDROptionsData.Instance.SelectedLanguage.Equals("Chinese"))
            {
                fontIndex = 2;
            }

            //Changes done for adding UNICODE font support
            if (Common.MultiOIType.CurrentOITypeHelper.Instance.CurrentOIType != null)
            {
                m_byFontType = Helper.GetFontTypeByFontIndexInTextManager(fontIndex);
            }

            // The font name defaults to the language name itself, not to a font family.
            fontName = WindLDROptionsData.Instance.SelectedLanguage;

            winFontCDC = new WindowsFontCDC();
        }

        public MessageCDC(MessageCDC messagCDC)
        {
            // These go through the property setters, so each one may set IsModified on the Windows
            // font settings that are in place at that moment. The setter that replaces them runs
            // after Message and FontIndex.
            this.Message = messagCDC.Message;
            this.FontIndex = messagCDC.FontIndex;
            this.MessageColor = messagCDC.MessageColor;
            // This throws if the source has no Windows font settings. The copy gets its own clone,
            // so later font edits do not reach the source.
            this.WinFontCDC = (WindowsFontCDC)messagCDC.WinFontCDC.Clone();
            this.FontName = messagCDC.FontName;

            // The bitmap byte array is shared by reference, not copied. Editing its contents in
            // place changes both objects.
            this.fontimg = messagCDC.FontImg;
            this.bitmapDataSize = messagCDC.BitmapDataSize;
            this.bitmapSizeX = messagCDC.BitmapSizeX;
            this.bitmapSizeY = messagCDC.BitmapSizeY;
            this.m_byFontType = messagCDC.FontType;
        }
        #endregion

        #region ICloneable Members

        public override object Clone()
        {
            return new MessageCDC(this);
        }

        #endregion
    }
}

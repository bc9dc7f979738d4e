/*
 * Extends ScreenEntityCDC with drawing attributes: Color line and back colours, pattern, line
 * style and width enums, byte colour and pattern codes, a layer flag, size, shadow, display point,
 * blink state and offsets. The copy constructor first passes the source to the ScreenEntityCDC
 * copy constructor and then copies each attribute through the source's properties. Clone wraps
 * that constructor. EllipseCDC chains to this copy constructor and overrides Clone to return its
 * own type.
 */
using System;
using System.Drawing;

namespace WindOINV3.CDC
{
    public class DrawObjectCDC : ScreenEntityCDC, ICloneable
    {
        /// <summary>
        /// The Color fields and the byte codes ForegroundColor and BackgroundColor are stored
        /// separately, and no code here converts between them. In the same way, Pattern and
        /// ByPattern are independent fields.
        /// </summary>
        private System.Drawing.Color m_clrLineColor;
        public System.Drawing.Color LineColor
        {
            get { return m_clrLineColor; }
            set { m_clrLineColor = value; }
        }

        private System.Drawing.Color m_clrBackColor;
        public System.Drawing.Color BackColor
        {
            get { return m_clrBackColor; }
            set { m_clrBackColor = value; }
        }

        private ePattern m_ePattern;
        public ePattern Pattern
        {
            get { return m_ePattern; }
            set { m_ePattern = value; }
        }

        private eLineStyle m_eLineStyle;
        public eLineStyle LineStyle
        {
            get { return m_eLineStyle; }
            set { m_eLineStyle = value; }
        }

        private eLineSize m_eLineWidth;
        public eLineSize LineWidth
        {
            get { return m_eLineWidth; }
            set { m_eLineWidth = value; }
        }

        private byte m_byForegroundColor;
        public byte ForegroundColor
        {
            get { return m_byForegroundColor; }
            set { m_byForegroundColor = value; }
        }

        private byte m_byBackgroundColor;
        public byte BackgroundColor
        {
            get { return m_byBackgroundColor; }
            set { m_byBackgroundColor = value; }
        }

        private byte m_byPattern;
        public byte ByPattern
        {
            get { return m_byPattern; }
            set { m_byPattern = value; }
        }

        private byte layerFlg;
        public byte LayerFlg
        {
            get { return layerFlg; }
            set { layerFlg = value; }
        }

        /// <summary>
        /// Width, Height, the display point and the offsets are signed 16-bit values, so each
        /// ranges from -32768 to 32767, and nothing here clamps them.
        /// </summary>
        private Int16 m_nWidth;
        public Int16 Width
        {
            get { return m_nWidth; }
            set { m_nWidth = value; }
        }
        private Int16 m_nHeight;

        private eCheckState m_eCheckBlink;
        public eCheckState CheckBlink
        {
            get { return m_eCheckBlink; }
            set { m_eCheckBlink = value; }
        }
        public Int16 Height
        {
            get { return m_nHeight; }
            set { m_nHeight = value; }
        }

        private byte m_byShadow;
        public byte Shadow
        {
            get { return m_byShadow; }
            set { m_byShadow = value; }
        }

        private Int16 m_nDisplayPointX;
        public Int16 DisplayPointX
        {
            get { return m_nDisplayPointX; }
            set { m_nDisplayPointX = value; }
        }

        private Int16 m_nDisplayPointY;
        public Int16 DisplayPointY
        {
            get { return m_nDisplayPointY; }
            set { m_nDisplayPointY = value; }
        }


        private eShadow m_eShadow;
        public eShadow EShadow
        {
            get { return m_eShadow; }
            set { m_eShadow = value; }
        }

        private Int16 m_nOffsetWidth;
        public Int16 OffsetWidth
        {
            get { return m_nOffsetWidth; }
            set { m_nOffsetWidth = value; }
        }

        private Int16 m_nOffsetHeight;
        public Int16 OffsetHeight
        {
            get { return m_nOffsetHeight; }
            set { m_nOffsetHeight = value; }
        }

        public DrawObjectCDC()
        {
            // The Color defaults and the byte colour codes are set independently: the Colors are
            // white and black while both byte codes are 0.
            m_clrLineColor = Color.White;
            m_clrBackColor = Color.Black;
            m_ePattern = ePattern.E_NONE;
            m_eLineStyle = eLineStyle.E_SOLID;
            m_eLineWidth = eLineSize.E_1DOT;
            m_byForegroundColor = 0;
            m_byBackgroundColor = 0;
            m_byPattern = 0;
            m_nWidth = 0;
            m_nHeight = 0;
            m_byShadow = 0;
            m_nDisplayPointX = 0;
            m_nDisplayPointY = 0;
            m_eCheckBlink = eCheckState.E_UNCHECKED;
            m_eShadow = eShadow.E_NO_SHADOW;
            m_nOffsetWidth = 0;
            m_nOffsetHeight = 0;
            layerFlg = 0;
        }

        /// <summary>
        /// base(drawObjectCDC) runs before this body, so inherited state is handled first. The
        /// source must be non-null because each property read below dereferences it.
        /// </summary>
        public DrawObjectCDC(DrawObjectCDC drawObjectCDC)
            : base(drawObjectCDC)
        {
            // Every attribute here is a value type (Color, enum, byte or Int16), so at this level
            // the copy holds its own values and shares nothing with the source.
            m_clrLineColor = drawObjectCDC.LineColor;
            m_clrBackColor = drawObjectCDC.BackColor;
            m_ePattern = drawObjectCDC.Pattern;
            m_eLineStyle = drawObjectCDC.LineStyle;
            m_eLineWidth = drawObjectCDC.LineWidth;
            m_byForegroundColor = drawObjectCDC.ForegroundColor;
            m_byBackgroundColor = drawObjectCDC.BackgroundColor;
            m_byPattern = drawObjectCDC.ByPattern;
            m_nWidth = drawObjectCDC.Width;
            m_nHeight = drawObjectCDC.Height;
            m_byShadow = drawObjectCDC.Shadow;
            m_nDisplayPointX = drawObjectCDC.DisplayPointX;
            m_nDisplayPointY = drawObjectCDC.DisplayPointY;
            m_eCheckBlink = drawObjectCDC.CheckBlink;
            m_eShadow = drawObjectCDC.EShadow;
            m_nOffsetWidth = drawObjectCDC.OffsetWidth;
            m_nOffsetHeight = drawObjectCDC.OffsetHeight;
            layerFlg = drawObjectCDC.LayerFlg;
        }

        #region ICloneable Members

        /// <summary>
        /// Declared new rather than override, so it hides any Clone inherited from ScreenEntityCDC,
        /// and a call through a ScreenEntityCDC reference does not reach it. Listing ICloneable
        /// again on this class maps ICloneable.Clone to this method, and virtual lets EllipseCDC
        /// override it.
        /// </summary>
        public virtual new object Clone()
        {
            return new DrawObjectCDC(this);
        }
        #endregion
    }
}

/*
 * Holds the serializable settings of an image part on a screen: which images to show in the ON and
 * OFF states, how the ON/switch and OFF/flange areas are colored and patterned, and the part's
 * blink, delay and alternate-flange options. The plate and slider colors are each stored twice, as
 * a Color and as a packed ARGB int. Only the PlateColor and SliderColor setters and the
 * constructors keep each pair in step. The default constructor also asks the current OI type
 * helper whether the selected model is a color model, and picks the slider color from the answer.
 * Clone goes through the copy constructor, which copies every field of this class after the base
 * copy constructor has run.
 */
using System;
using System.Drawing;
using WindOINV3.Common.MultiOIType;

namespace WindOINV3.CDC
{
    /// <summary>
    /// Marked serializable so the runtime serializer can write every field below; it can only do so
    /// if the ScreenEntityCDC base is serializable as well.
    /// </summary>
    [Serializable]
    public class PartImageCDC : ScreenEntityCDC
    {
        private string picNameOffImage;
        private string picPathOffImage;
        /// <summary>
        /// Packed ARGB form of SliderColor; for example, Color.Black gives -16777216, which is
        /// 0xFF000000 read as a signed int.
        /// </summary>
        private int argbSliderColor;
        /// <summary>
        /// Packed ARGB form of PlateColor; for example, Color.White gives -1, which is 0xFFFFFFFF
        /// read as a signed int.
        /// </summary>
        private int argbPlateColor;
        private eImageType m_eImageType;
        private UInt16 m_ulONImageID;
        private UInt16 m_ulOFFImageID;
        /// <summary>
        /// The default constructor does not set this, so it starts false; the copy constructor
        /// carries it over.
        /// </summary>
        private bool isUserChanged;
        private UInt16 compositeONImageID;
        private UInt16 compositeOFFImageID;
        private Color m_clrOnOrSwitchForeColor;
        private Color m_clrOnOrSwitchBackColor;
        private ePattern m_eOnOrSwitchPattern;
        private Color m_clrOffOrFlangeForeColor;
        private Color m_clrOffOrFlangeBackColor;
        private ePattern m_eOffOrFlangePattern;
        private Color m_clrPlateColor;
        private Color m_clrKnobColor;
        private Color m_clrSliderColor;
        private bool m_bIsRenderingOnDialog;
        private eViewMode m_eViewMode;
        /// <summary>
        /// Holds an eCheckState value rather than a bool, as does the ON-delay field below; both
        /// start as E_UNCHECKED.
        /// </summary>
        private eCheckState m_bIsBlink;
        private eCheckState m_bIsONDelay;
        private Int16 m_nTimeSec;
        private bool m_bChangeColorByDevice;
        private bool m_bUseAlternateFlange;
        private Int16 m_nAlternateFlangeID;
        private bool m_bNoImagePresentInMultipleButtonSelection;

        public eImageType ImageType
        {
            get { return m_eImageType; }
            set { m_eImageType = value; }
        }
        public UInt16 ONImageID
        {
            get { return m_ulONImageID; }
            set { m_ulONImageID = value; }
        }
        public bool IsUserChanged
        {
            get { return isUserChanged; }
            set { isUserChanged = value; }
        }
        public UInt16 OFFImageID
        {
            get { return m_ulOFFImageID; }
            set { m_ulOFFImageID = value; }
        }
        public UInt16 CompositeONImageID
        {
            get { return compositeONImageID; }
            set { compositeONImageID = value; }
        }
        public UInt16 CompositeOFFImageID
        {
            get { return compositeOFFImageID; }
            set { compositeOFFImageID = value; }
        }
		public Color OnOrSwitchForeColor
		{
			get { return m_clrOnOrSwitchForeColor; }
			set { m_clrOnOrSwitchForeColor = value; }
		}
		public Color OnOrSwitchBackColor
		{
			get { return m_clrOnOrSwitchBackColor; }
			set { m_clrOnOrSwitchBackColor = value; }
		}
		public ePattern OnOrSwitchPattern
		{
			get { return m_eOnOrSwitchPattern; }
			set { m_eOnOrSwitchPattern = value; }
		}
		public Color OffOrFlangeForeColor
		{
			get { return m_clrOffOrFlangeForeColor; }
			set { m_clrOffOrFlangeForeColor= value; }
		}
		public Color OffOrFlangeBackColor
		{
			get { return m_clrOffOrFlangeBackColor; }
			set { m_clrOffOrFlangeBackColor = value; }
		}
		public ePattern OffOrFlangePattern
		{
			get { return m_eOffOrFlangePattern; }
			set { m_eOffOrFlangePattern = value; }
		}
		public Color PlateColor
		{
			get { return m_clrPlateColor; }
			// Also refreshes ArgbPlateColor so the int form matches the new color; assigning
			// m_clrPlateColor directly, as the constructors do, skips this refresh.
			set { m_clrPlateColor = value;
                ArgbPlateColor = m_clrPlateColor.ToArgb();
            }
		}
		public Color KnobColor
		{
			get { return m_clrKnobColor; }
			set { m_clrKnobColor = value; }
		}
		public Color SliderColor
		{
			get { return m_clrSliderColor; }
			// Keeps ArgbSliderColor in step with the new color; for example, Color.Red stores
			// -65536 (0xFFFF0000).
			set { m_clrSliderColor = value;
                ArgbSliderColor = m_clrSliderColor.ToArgb();
            }
		}
		public bool IsRenderingOnDialog
		{
			get { return m_bIsRenderingOnDialog; }
			set { m_bIsRenderingOnDialog= value; }
		}
        public eViewMode ViewMode
		{
			get { return m_eViewMode; }
			set { m_eViewMode = value; }
		}
        public eCheckState IsBlink
		{
			get { return m_bIsBlink; }
			set { m_bIsBlink = value; }
		}
        public eCheckState IsONDelay
		{
			get { return m_bIsONDelay; }
			set { m_bIsONDelay= value; }
		}
		public Int16 TimeSec
		{
			get { return m_nTimeSec; }
			set { m_nTimeSec = value; }
		}
		public bool ChangeColorByDevice
		{
			get { return m_bChangeColorByDevice; }
			set { m_bChangeColorByDevice= value; }
		}
		public bool UseAlternateFlange
		{
			get { return m_bUseAlternateFlange; }
			set { m_bUseAlternateFlange = value; }
		}
		public Int16 AlternateFlangeID
		{
			get { return m_nAlternateFlangeID; }
			set { m_nAlternateFlangeID = value; }
		}
		public bool NoImagePresentInMultipleButtonSelection
		{
			get { return m_bNoImagePresentInMultipleButtonSelection; }
			set { m_bNoImagePresentInMultipleButtonSelection=value; }
		}

        public string PicNameOffImage { get => picNameOffImage; set => picNameOffImage = value; }
        public string PicPathOffImage { get => picPathOffImage; set => picPathOffImage = value; }
        /// <summary>
        /// Setting either ARGB property directly does not change the matching Color; the two move
        /// together only when the Color property is set.
        /// </summary>
        public int ArgbSliderColor { get => argbSliderColor; set => argbSliderColor = value; }
        public int ArgbPlateColor { get => argbPlateColor; set => argbPlateColor = value; }

		/// <summary>
		/// Assigns the fields directly, bypassing the property setters, so the ARGB mirrors must be
		/// filled in afterwards.
		/// </summary>
		public PartImageCDC()
		{
			m_eImageType = eImageType.E_STANDARD_IMAGE;
			m_ulONImageID = 0;
			m_ulOFFImageID = 0;
			compositeONImageID = 0;
			compositeOFFImageID = 0;
			m_clrOnOrSwitchForeColor = Color.White;
			m_clrOnOrSwitchBackColor = Color.Black;
			m_eOnOrSwitchPattern = ePattern.E_NONE;
			m_clrOffOrFlangeForeColor = Color.White;
			m_clrOffOrFlangeBackColor = Color.Black;
			m_eOffOrFlangePattern = ePattern.E_NONE;
			m_clrPlateColor = Color.White;
			m_clrKnobColor = Color.Black;
			m_clrSliderColor = Color.Black;
			m_bIsRenderingOnDialog = false;
			m_bChangeColorByDevice = false;
			m_eViewMode = eViewMode.E_INVALID_VIEW_MODE;
			m_bIsBlink = eCheckState.E_UNCHECKED;
			m_bIsONDelay = eCheckState.E_UNCHECKED;
			m_nTimeSec =0 ;
			m_bUseAlternateFlange = false;
			m_nAlternateFlangeID = 0;
			m_bNoImagePresentInMultipleButtonSelection = false;
            // The field assignments above bypass the setters, so the ARGB copies are filled in
            // here. Without this step they would stay 0, which is fully transparent black, instead
            // of -1 for the white plate and -16777216 for the black slider.
            ArgbPlateColor = m_clrPlateColor.ToArgb();
            ArgbSliderColor = m_clrSliderColor.ToArgb();
            // The slider color depends on the OI type only when one is selected and it names a
            // model; otherwise it stays black as set above. The SliderColor setter is used here so
            // ArgbSliderColor follows; for example, a color model gives Color.Red and an ARGB
            // value of -65536.
            if (CurrentOITypeHelper.Instance.CurrentOIType != null && !string.IsNullOrEmpty(CurrentOITypeHelper.Instance.CurrentOIType.CurrentModel))
            {
                if (CurrentOITypeHelper.Instance.CurrentOIType.IsCurrentTypeColor())
                {
                    SliderColor = Color.Red;
                }
                else
                {
                    SliderColor = Color.Black;
                }
            }
        }
		/// <summary>
		/// Copies fields directly rather than through the setters, and takes both ARGB values from
		/// the source as they are stored. They therefore match the copied colors only if they
		/// already matched in the source. Colors and enums are value types and strings are
		/// immutable, so no field of this class can be changed through the source afterwards.
		/// </summary>
		public PartImageCDC(PartImageCDC a_PartImageCDC) : base(a_PartImageCDC)
        {
            this.PicNameOffImage = a_PartImageCDC.picNameOffImage;
            this.PicPathOffImage = a_PartImageCDC.picPathOffImage;
            this.m_eImageType = a_PartImageCDC.m_eImageType;
			this.m_ulONImageID = a_PartImageCDC.m_ulONImageID;
			this.m_ulOFFImageID = a_PartImageCDC.m_ulOFFImageID;
            this.IsUserChanged = a_PartImageCDC.IsUserChanged;
            this.compositeONImageID = a_PartImageCDC.compositeONImageID;
			this.compositeOFFImageID = a_PartImageCDC.compositeOFFImageID;
			this.m_clrOnOrSwitchForeColor = a_PartImageCDC.m_clrOnOrSwitchForeColor;
			this.m_clrOnOrSwitchBackColor = a_PartImageCDC.m_clrOnOrSwitchBackColor;
			this.m_eOnOrSwitchPattern = a_PartImageCDC.m_eOnOrSwitchPattern;
			this.m_clrOffOrFlangeForeColor = a_PartImageCDC.m_clrOffOrFlangeForeColor;
			this.m_clrOffOrFlangeBackColor = a_PartImageCDC.m_clrOffOrFlangeBackColor;
			this.m_eOffOrFlangePattern = a_PartImageCDC.m_eOffOrFlangePattern;
			this.m_clrPlateColor = a_PartImageCDC.m_clrPlateColor;
			this.m_clrKnobColor = a_PartImageCDC.m_clrKnobColor;
			this.m_clrSliderColor = a_PartImageCDC.m_clrSliderColor;
			this.m_bIsRenderingOnDialog = a_PartImageCDC.m_bIsRenderingOnDialog;
			this.m_bChangeColorByDevice = a_PartImageCDC.m_bChangeColorByDevice;
			this.m_eViewMode = a_PartImageCDC.m_eViewMode;
			this.m_bIsBlink = a_PartImageCDC.m_bIsBlink;
			this.m_bIsONDelay = a_PartImageCDC.m_bIsONDelay;
			this.m_nTimeSec = a_PartImageCDC.m_nTimeSec;
			this.m_bUseAlternateFlange = a_PartImageCDC.m_bUseAlternateFlange;
			this.m_nAlternateFlangeID = a_PartImageCDC.m_nAlternateFlangeID;
			this.m_bNoImagePresentInMultipleButtonSelection = a_PartImageCDC.m_bNoImagePresentInMultipleButtonSelection;
            this.ArgbPlateColor = a_PartImageCDC.ArgbPlateColor;
            this.ArgbSliderColor = a_PartImageCDC.ArgbSliderColor;
        }
        /// <summary>
        /// The base class's part of the state is copied by the base copy constructor, which the
        /// copy constructor chains to.
        /// </summary>
        public override object Clone()
        {
            return new PartImageCDC(this);
        }
    }
}

/*
 * Holds the editable settings of one screen part on top of the image data it inherits. These cover
 * font and text layout, scrolling, units, action mode, trigger condition, security levels, and two
 * arithmetic expressions for input and display. The plain constructors fill in defaults, taking
 * the font index and font name from the language chosen in the global options. The copy
 * constructor, which Clone uses, duplicates the nested font, trigger, list and map objects so a
 * copy can be edited on its own. Setting either arithmetic text re-parses it into a list of
 * bracketed device names, which GetCrossReferenceInformation appends to the trigger condition's
 * device IDs. The current mode lives in one static field that every instance shares.
 */
using System;
using System.Collections.Generic;
using WindLDR.Globals.WindLDROptions;
using WindLDR.Globals;
using GartaVan.NV4Device;

namespace WindOINV3.CDC
{
    /// <summary>
    /// Marked serializable, so the instance fields describe a saved part. The static mode and
    /// fontInfo values are not part of that instance state, while m_eCurrentMode holds a per-part
    /// copy of the mode.
    /// </summary>
    [Serializable]
    public class PartDataCDC : PartImageCDC
    {
        /// <summary>
        /// Starts at -1, but every constructor replaces it: the two plain ones with the result of
        /// GetFontIndex and the copy one with the source's value.
        /// </summary>
        private int m_iFontIndex = -1;
        private eCheckState m_eUseTextBrowser = eCheckState.E_UNCHECKED;
        private eCheckState m_eYUseTextBrowser = eCheckState.E_UNCHECKED;
        protected string partName;
        protected int partNo;
        private int m_PartID;
        private int m_iFontSizeIndex = 0;
        private eTextStyle m_eTextStyle = eTextStyle.E_TS_REGULAR;
        private eMagnification m_eWidthMagnification = eMagnification.E_MAGNIFICATION_1;
        private eMagnification m_eHeightMagnification = eMagnification.E_MAGNIFICATION_1;
        private eCheckState m_eVerticalWriting = eCheckState.E_UNCHECKED;
        private eCheckState m_eScroll = eCheckState.E_UNCHECKED;
        /// <summary>
        /// Unlike the other check states here, starting the scroll defaults to checked, and both
        /// plain constructors set it to checked again.
        /// </summary>
        private eCheckState m_eStartScroll = eCheckState.E_CHECKED;
        private byte m_byScrollSpeed = (byte)3;
        private byte m_byFontWidth = (byte)8;
        private byte m_byFontType = (byte)0;
        int lineSpacing = 0;
        private eCheckState m_eWithUnit = eCheckState.E_UNCHECKED;
        private byte m_byUnitDigits = (byte)1;
        private ulong m_ulUnitTextID = (ulong)1;
        private bool m_bIsWindowsFont = false;
        /// <summary>
        /// Font settings for the ON and OFF states. The plain constructors create fresh objects and
        /// the copy constructor builds new ones from the source, so two parts share one only if a
        /// setter hands the same object to both.
        /// </summary>
        private WindowsFontCDC m_WinFontONCDC;
        private WindowsFontCDC m_WinFontOFFCDC;
        private string m_sComment = string.Empty;
        private eActionMode m_eActionMode = eActionMode.E_INVALID_ACTION_MODE;

        private ulong m_ulReferenceOrTriggerDevice = 0;
        private string m_sReferenceOrTriggerDevice = string.Empty;
        /// <summary>
        /// Per-part copy of the mode, taken from the static Mode when a plain constructor runs and
        /// copied as is by the copy constructor. Later changes to Mode therefore do not reach parts
        /// that already exist.
        /// </summary>
        private eCurrentMode m_eCurrentMode;
        private TriggerConditionCDC m_TriggerConditionCDC;
        private eTextAlign m_eTextAlignVertical = eTextAlign.E_ALIGN_CENTER;
        private eTextAlign m_eTextAlignHorizontal = eTextAlign.E_ALIGN_LEFT;
        private CharacterInputMethodType characterInputMethod;
        private ulong m_ulScriptID = 0;
        private eCheckState m_eRecoverBackground = eCheckState.E_UNCHECKED;
        private eCheckState m_eNotDisplayImage = eCheckState.E_UNCHECKED;
        private int m_iDisplaySecurityGroupID = 0;
        /// <summary>
        /// The display and input security levels start at 65535 here and again in both plain
        /// constructors, while the group IDs beside them start at 0.
        /// </summary>
        private int displaySecurity = 65535;
        private int m_iInputSecurityGroupID = 0;
        private int inputSecurity = 65535;
        private bool m_bMaskInputSecurityGroupID = false;

        private eCheckState m_eInputArithmatic = eCheckState.E_UNCHECKED;
        private eCheckState m_eDisplayArithmatic = eCheckState.E_UNCHECKED;
        private string m_sInputArithmatic = string.Empty;
        private string m_sDisplayArithmatic = string.Empty;
        /// <summary>
        /// Device names parsed from the matching arithmetic text. They are null until a plain
        /// constructor assigns empty lists, and the copy constructor leaves them null when the
        /// source's lists are null.
        /// </summary>
        private List<string> m_lsInputDeviceIDArr = null;
        private List<string> m_lsDisplayDeviceIDArr = null;
        private eActionMode m_eActionModeForMultiFunction = eActionMode.E_INVALID_ACTION_MODE;

        protected bool isInitialized = false;

        private int groupWidth = 0;
        private int groupHeight = 0;
        private int numberOfSwitches = 0;
        private eEntityType partOfCompositeType = eEntityType.E_INVALID_ENTITY;
        private bool isGroupComponent = false;
        private bool isReshapeComponent = false;
        private string fontName;
        private bool isSelected;
        /// <summary>
        /// Static, so one mode value is shared by every part; the instance property Mode reads and
        /// writes it.
        /// </summary>
        private static eCurrentMode mode = eCurrentMode.E_BASIC_MODE;
        private eVolumeType m_eVolumeType;
        /// <summary>
        /// Static and shared by all parts; in this class only the FontInfo property touches it.
        /// </summary>
        private static uint fontInfo = 0;
        private bool isGroupObjectProperty = false;
        private bool isOkButtonClickedOnDialog = false;
        /// <summary>
        /// Starts at 1 from this initializer, which the plain constructors keep; only the copy
        /// constructor changes it, to the source's value.
        /// </summary>
        private int changeState = 1;
        /// <summary>
        /// Has no initializer; the plain constructors set 16 and the copy constructor copies the
        /// source's size.
        /// </summary>
        private int outlineFontSize;

        /// <summary>
        /// Public map from string keys to device structures. Every constructor leaves it non-null.
        /// </summary>
        public Dictionary<string, WindLDR.Globals.DEVICE_STRUCT> KeepDeviceData;

        private bool isPartLibFirstSave = false;

        /// <summary>
        /// Condition objects held by reference; the copy constructor gives the copy the same
        /// instances rather than new ones.
        /// </summary>
        protected WindLDR.Globals.ITriggerData inputConditionData;
        protected WindLDR.Globals.ITriggerData visibleConditionData;


        /// <summary>
        /// Although this is an instance property, it wraps the static field, so setting it on any
        /// part changes the value every part reads. Every later plain constructor also records this
        /// value as its part's mode.
        /// </summary>
        public eCurrentMode Mode
        {
            get { return mode; }
            set { mode = value; }
        }

        public eCheckState UseTextBrowser
        {
            get { return m_eUseTextBrowser; }
            set { m_eUseTextBrowser = value; }
        }

        public eCheckState YUseTextBrowser
        {
            get { return m_eYUseTextBrowser; }
            set { m_eYUseTextBrowser = value; }
        }

        public string PartName
        {
            get { return partName; }
            set { partName = value; }
        }

        public int PartNo
        {
            get { return partNo; }
            set { partNo = value; }
        }
        public int ChangeState
        {
            get { return changeState; }
            set { changeState = value; }
        }

        public int PartID
        {
            get { return m_PartID; }
            set { m_PartID = value; }
        }

        public int FontIndex
        {
            get { return m_iFontIndex; }
            set { m_iFontIndex = value; }
        }

        public int FontSizeIndex
        {
            get { return m_iFontSizeIndex; }
            set { m_iFontSizeIndex = value; }
        }

        public eTextStyle TextStyle
        {
            get { return m_eTextStyle; }
            set { m_eTextStyle = value; }
        }

        public eMagnification WidthMagnification
        {
            get { return m_eWidthMagnification; }
            set { m_eWidthMagnification = value; }
        }

        public eMagnification HeightMagnification
        {
            get { return m_eHeightMagnification; }
            set { m_eHeightMagnification = value; }
        }

        public eCheckState VerticalWriting
        {
            get { return m_eVerticalWriting; }
            set { m_eVerticalWriting = value; }
        }

        public eCheckState Scroll
        {
            get { return m_eScroll; }
            set { m_eScroll = value; }
        }

        public eCheckState StartScroll
        {
            get { return m_eStartScroll; }
            set { m_eStartScroll = value; }
        }

        public byte ScrollSpeed
        {
            get { return m_byScrollSpeed; }
            set { m_byScrollSpeed = value; }
        }

        public byte FontWidth
        {
            get { return m_byFontWidth; }
            set { m_byFontWidth = value; }
        }

        public byte FontType
        {
            get { return m_byFontType; }
            set { m_byFontType = value; }
        }

        /// <summary>
        /// Static, so the value is the same for every part.
        /// </summary>
        public static uint FontInfo
        {
            get { return fontInfo; }
            set { fontInfo = value; }
        }

        public eCheckState WithUnit
        {
            get { return m_eWithUnit; }
            set { m_eWithUnit = value; }
        }

        public byte UnitDigits
        {
            get { return m_byUnitDigits; }
            set { m_byUnitDigits = value; }
        }

        public int LineSpacing
        {
            get { return lineSpacing; }
            set { lineSpacing = value; }
        }

        public ulong UnitTextID
        {
            get { return m_ulUnitTextID; }
            set { m_ulUnitTextID = value; }
        }

        public bool IsWindowsFont
        {
            get { return m_bIsWindowsFont; }
            set { m_bIsWindowsFont = value; }
        }

        public WindowsFontCDC WinFontONCDC
        {
            get { return m_WinFontONCDC; }
            set { m_WinFontONCDC = value; }
        }

        public WindowsFontCDC WinFontOFFCDC
        {
            get { return m_WinFontOFFCDC; }
            set { m_WinFontOFFCDC = value; }
        }

        public string Comment
        {
            get { return m_sComment; }
            set { m_sComment = value; }
        }

        public eActionMode ActionMode
        {
            get { return m_eActionMode; }
            set { m_eActionMode = value; }
        }

        public ulong ReferenceOrTriggerDevice
        {
            get { return m_ulReferenceOrTriggerDevice; }
            set { m_ulReferenceOrTriggerDevice = value; }
        }

        /// <summary>
        /// Carrying WNVDeviceAttribute puts this property in the list that
        /// GetDeviceAddressListSupportedDeviceProperties returns.
        /// </summary>
        [WNVDeviceAttribute("Support Device")]
        public string SReferenceOrTriggerDevice
        {
            get { return m_sReferenceOrTriggerDevice; }
            set { m_sReferenceOrTriggerDevice = value; }
        }

        public eCurrentMode CurrentMode
        {
            get { return m_eCurrentMode; }
            set { m_eCurrentMode = value; }
        }

        /// <summary>
        /// Also marked with WNVDeviceAttribute, so the reflection lookup reports the whole trigger
        /// condition object as a device-bearing property.
        /// </summary>
        [WNVDeviceAttribute("Trigger Condition")]
        public TriggerConditionCDC TriggerConditionCDC
        {
            get
            {
                return m_TriggerConditionCDC;
            }
            set
            {
                m_TriggerConditionCDC = value;
            }
        }
        public eTextAlign TextAlignVertical
        {
            get { return m_eTextAlignVertical; }
            set { m_eTextAlignVertical = value; }
        }

        public eTextAlign TextAlignHorizontal
        {
            get { return m_eTextAlignHorizontal; }
            set { m_eTextAlignHorizontal = value; }
        }

        /// <summary>
        /// Character Input Method Type for Keypad1/Keypad2/Keypad3/Keypad4
        /// </summary>
        public CharacterInputMethodType CharacterInputMethod
        {
            get { return characterInputMethod; }
            set { characterInputMethod = value; }
        }

        public ulong ScriptID
        {
            get { return m_ulScriptID; }
            set { m_ulScriptID = value; }
        }

        public eCheckState RecoverBackground
        {
            get { return m_eRecoverBackground; }
            set { m_eRecoverBackground = value; }
        }
        public eCheckState NotDisplayImage
        {
            get { return m_eNotDisplayImage; }
            set { m_eNotDisplayImage = value; }
        }

        public int DisplaySecurityGroupID
        {
            get { return m_iDisplaySecurityGroupID; }
            set { m_iDisplaySecurityGroupID = value; }
        }

        public int InputSecurityGroupID
        {
            get { return m_iInputSecurityGroupID; }
            set { m_iInputSecurityGroupID = value; }
        }

        public int InputSecurity
        {
            get { return inputSecurity; }
            set { inputSecurity = value; }
        }

        public int DisplaySecurity
        {
            get { return displaySecurity; }
            set { displaySecurity = value; }
        }
        
        public bool MaskInputSecurityGroupID
        {
            get { return m_bMaskInputSecurityGroupID; }
            set { m_bMaskInputSecurityGroupID = value; }
        }

        public eCheckState InputArithmatic
        {
            get { return m_eInputArithmatic; }
            set { m_eInputArithmatic = value; }
        }

        public eCheckState DisplayArithmatic
        {
            get { return m_eDisplayArithmatic; }
            set { m_eDisplayArithmatic = value; }
        }

        /// <summary>
        /// Marked for the reflection lookup like the other device-bearing properties.
        /// </summary>
        [WNVDeviceAttribute("Arithmatic Operation")]
        public string Input_Arithmatic
        {
            get { return m_sInputArithmatic; }
            set
            {
                // Re-parses only when the text really changes, so assigning the same text keeps
                // the current InputDeviceIDArr, even a list that was set directly. For example,
                // setting "[D0]+[D2]" stores the list D0, D2.
                if (!string.Equals(m_sInputArithmatic, value))
                {
                    m_sInputArithmatic = value;
                    m_lsInputDeviceIDArr = GetDeviceListForArithmaticOperation(m_sInputArithmatic);
                }
            }
        }

        [WNVDeviceAttribute("Arithmatic Operation")]
        public string Display_Arithmatic
        {
            get { return m_sDisplayArithmatic; }
            set
            {
                // Same rule as the input text: an unchanged value keeps DisplayDeviceIDArr as it
                // is, and a new one rebuilds it from the brackets.
                if (!string.Equals(m_sDisplayArithmatic, value))
                {
                    m_sDisplayArithmatic = value;
                    m_lsDisplayDeviceIDArr = GetDeviceListForArithmaticOperation(m_sDisplayArithmatic);
                }
            }
        }

        /// <summary>
        /// Replaces the list without touching Input_Arithmatic, so the text and the list can
        /// disagree until the text is next changed to a different value.
        /// </summary>
        public List<String> InputDeviceIDArr
        {
            get { return m_lsInputDeviceIDArr; }
            set { m_lsInputDeviceIDArr = value; }
        }

        /// <summary>
        /// Like InputDeviceIDArr, this setter bypasses parsing of Display_Arithmatic.
        /// </summary>
        public List<String> DisplayDeviceIDArr
        {
            get { return m_lsDisplayDeviceIDArr; }
            set { m_lsDisplayDeviceIDArr = value; }
        }

        public eActionMode ActionModeForMultiFunction
        {
            get { return m_eActionModeForMultiFunction; }
            set { m_eActionModeForMultiFunction = value; }
        }

        public bool IsInitialized
        {
            get { return isInitialized; }
            set { isInitialized = value; }
        }

        public int GroupWidth
        {
            get { return groupWidth; }
            set { groupWidth = value; }
        }
        
        public int GroupHeight
        {
            get { return groupHeight; }
            set { groupHeight = value; }
        }

        public int NumberOfSwitches
        {
            get { return numberOfSwitches; }
            set { numberOfSwitches = value; }
        }

        public eEntityType PartOfCompositeType
        {
            get { return partOfCompositeType; }
            set { partOfCompositeType = value; }
        }

        public bool IsGroupComponent
        {
            get { return isGroupComponent; }
            set { isGroupComponent = value; }
        }

        public bool IsReshapeComponent
        {
            get { return isReshapeComponent; }
            set { isReshapeComponent = value; }
        }

        public string FontName
        {
            get { return fontName; }
            set { fontName = value; }
        }

        public bool IsSelected
        {
            get { return isSelected; }
            set { isSelected = value; }
        }

        public eVolumeType VolumeType
        {
            get { return m_eVolumeType; }
            set { m_eVolumeType = value; }
        }

        public bool IsGroupObjectProperty
        {
            get { return isGroupObjectProperty; }
                set { isGroupObjectProperty = value; }
        }

        public bool IsOkButtonClickedOnDialog
        {
            get { return isOkButtonClickedOnDialog; }
            set { isOkButtonClickedOnDialog = value; }
        }

        
        public int OutlineFontSize
        {
            get { return outlineFontSize; }
            set { outlineFontSize = value; }
        }

        public bool IsPartLibFirstSave
        {
            get { return isPartLibFirstSave; }
            set { isPartLibFirstSave = value; }
        }

        public WindLDR.Globals.ITriggerData InputConditionData
        {
            get { return inputConditionData; }
            set { inputConditionData = value; }
        }

        public WindLDR.Globals.ITriggerData VisibleConditionData
        {
            get { return visibleConditionData; }
            set { visibleConditionData = value; }
        }

        /// <summary>
        /// Builds a part with default settings. The font index and name come from the selected
        /// language, the font size index and part ID are 0, the font and trigger objects are fresh,
        /// and the device lists and map are empty.
        /// </summary>
        public PartDataCDC()
        {     
            // Besides returning the index, this call sets fontName. For a language it does not
            // map, the index is -1 and fontName stays null.
            m_iFontIndex = GetFontIndex();
            m_iFontSizeIndex = 0;
            m_PartID = 0;
            m_eTextStyle = eTextStyle.E_TS_REGULAR;
            m_eWidthMagnification = eMagnification.E_MAGNIFICATION_1;
            m_eHeightMagnification = eMagnification.E_MAGNIFICATION_1;
            m_eVerticalWriting = eCheckState.E_UNCHECKED;
            m_eScroll = eCheckState.E_UNCHECKED;
            m_eStartScroll = eCheckState.E_CHECKED;
            m_byScrollSpeed = (byte)3;
            m_eWithUnit = eCheckState.E_UNCHECKED;
            m_byUnitDigits = (byte)1;
            m_ulUnitTextID = (ulong)1;
            m_eActionMode = eActionMode.E_INVALID_ACTION_MODE;
            m_ulReferenceOrTriggerDevice = 0;
            // Records the shared static mode as it stands at construction time.
            m_eCurrentMode = Mode;
            m_eTextAlignVertical = eTextAlign.E_ALIGN_CENTER;
            m_eTextAlignHorizontal = eTextAlign.E_ALIGN_LEFT;
            m_eUseTextBrowser = eCheckState.E_UNCHECKED;
            m_eYUseTextBrowser = eCheckState.E_UNCHECKED;
            m_ulScriptID = (ulong)0;
            m_bIsWindowsFont = false;
            m_sComment = string.Empty;
            characterInputMethod = CharacterInputMethodType.UseAsCharacterInput;
            m_eRecoverBackground = eCheckState.E_UNCHECKED;
            m_eNotDisplayImage = eCheckState.E_UNCHECKED;
            inputSecurity = 65535;
            displaySecurity = 65535;
            m_iDisplaySecurityGroupID = 0;
            m_iInputSecurityGroupID = 0;
            m_bMaskInputSecurityGroupID = false;
            m_eInputArithmatic = eCheckState.E_UNCHECKED;
            m_eDisplayArithmatic = eCheckState.E_UNCHECKED;
            m_sInputArithmatic = string.Empty;
            m_sDisplayArithmatic = string.Empty;
            // Goes through the list setters, which only store the new empty lists and leave the
            // empty arithmetic texts untouched.
            InputDeviceIDArr = new List<string>();
            DisplayDeviceIDArr = new List<string>();
            m_eActionModeForMultiFunction = eActionMode.E_INVALID_ACTION_MODE;
            m_byFontWidth = (byte)8;
            m_byFontType = (byte)0;
            m_sReferenceOrTriggerDevice = string.Empty;
            m_WinFontOFFCDC = new WindowsFontCDC();
            m_WinFontONCDC = new WindowsFontCDC();
            m_TriggerConditionCDC = new TriggerConditionCDC();
            groupWidth = 0;
            GroupHeight = 0;
            numberOfSwitches = 0;
            partOfCompositeType = eEntityType.E_INVALID_ENTITY;
            isGroupComponent = false;
            isReshapeComponent = false;
            // Set through the property, which only stores the value.
            VolumeType = eVolumeType.E_VT_HORIZONTAL;
            isGroupObjectProperty = false;
            isOkButtonClickedOnDialog = false;
            outlineFontSize = 16;
            lineSpacing = 0;
            KeepDeviceData = new Dictionary<string, WindLDR.Globals.DEVICE_STRUCT>();
            isPartLibFirstSave = false;
        }

        /// <summary>
        /// Same defaults as the parameterless constructor, except that the part ID comes from
        /// entityID and the font size index is 2. The number of switches and the dialog flag are
        /// not assigned here and keep their initializer values, 0 and false.
        /// </summary>
        public PartDataCDC(int entityID)
        {
            m_iFontIndex = GetFontIndex();
            m_iFontSizeIndex = 2;
            m_PartID = entityID;
            m_eTextStyle = eTextStyle.E_TS_REGULAR;
            m_eWidthMagnification = eMagnification.E_MAGNIFICATION_1;
            m_eHeightMagnification = eMagnification.E_MAGNIFICATION_1;
            m_eVerticalWriting = eCheckState.E_UNCHECKED;
            m_eScroll = eCheckState.E_UNCHECKED;
            m_eStartScroll = eCheckState.E_CHECKED;
            m_byScrollSpeed = (byte)3;
            m_eWithUnit = eCheckState.E_UNCHECKED;
            m_byUnitDigits = (byte)1;
            m_ulUnitTextID = (ulong)1;
            m_eActionMode = eActionMode.E_INVALID_ACTION_MODE;
            m_ulReferenceOrTriggerDevice = 0;
            // This mode is overwritten further down by the static Mode, so the part ends up with
            // the shared mode, not necessarily E_BASIC_MODE.
            m_eCurrentMode = eCurrentMode.E_BASIC_MODE;
            m_eTextAlignVertical = eTextAlign.E_ALIGN_CENTER;
            m_eTextAlignHorizontal = eTextAlign.E_ALIGN_LEFT;
            m_eUseTextBrowser = eCheckState.E_UNCHECKED;
            m_eYUseTextBrowser = eCheckState.E_UNCHECKED;
            m_ulScriptID = (ulong)0;
            m_bIsWindowsFont = false;
            m_sComment = string.Empty;

            m_eCurrentMode = Mode;
            characterInputMethod = CharacterInputMethodType.UseAsCharacterInput;
            m_eRecoverBackground = eCheckState.E_UNCHECKED;
            m_eNotDisplayImage = eCheckState.E_UNCHECKED;
            inputSecurity = 65535;
            displaySecurity = 65535;
            m_iDisplaySecurityGroupID = 0;
            m_iInputSecurityGroupID = 0;
            m_bMaskInputSecurityGroupID = false;
            m_eInputArithmatic = eCheckState.E_UNCHECKED;
            m_eDisplayArithmatic = eCheckState.E_UNCHECKED;
            m_sInputArithmatic = string.Empty;
            m_sDisplayArithmatic = string.Empty;
            InputDeviceIDArr = new List<string>();
            DisplayDeviceIDArr = new List<string>();
            m_eActionModeForMultiFunction = eActionMode.E_INVALID_ACTION_MODE;
            m_byFontWidth = (byte)8;
            m_byFontType = (byte)0;
            m_sReferenceOrTriggerDevice = string.Empty;
            // The trigger condition is created here and again a few steps below, and the second
            // new object is the one the part keeps.
            m_TriggerConditionCDC = new TriggerConditionCDC();
            m_WinFontOFFCDC = new WindowsFontCDC();
            m_WinFontONCDC = new WindowsFontCDC();
            m_TriggerConditionCDC = new TriggerConditionCDC();
            groupWidth = 0;
            GroupHeight = 0;
            partOfCompositeType = eEntityType.E_INVALID_ENTITY;
            isGroupComponent = false;
            isReshapeComponent = false;
            VolumeType = eVolumeType.E_VT_HORIZONTAL;
            isGroupObjectProperty = false;
            outlineFontSize = 16;
            lineSpacing = 0;
            KeepDeviceData = new Dictionary<string, WindLDR.Globals.DEVICE_STRUCT>();
            isPartLibFirstSave = false;
        }

        /// <summary>
        /// Copies the base image data through the base constructor, then takes each setting from
        /// the source. Value fields and strings are assigned directly, while the nested objects are
        /// handled one by one below.
        /// </summary>
        public PartDataCDC(PartDataCDC a_PartDataCDC)
            : base((PartImageCDC)a_PartDataCDC)
        {
            m_eUseTextBrowser = a_PartDataCDC.m_eUseTextBrowser;
            m_eYUseTextBrowser = a_PartDataCDC.m_eYUseTextBrowser;
            partName = a_PartDataCDC.partName;
            m_PartID = a_PartDataCDC.m_PartID;
            m_iFontIndex = a_PartDataCDC.m_iFontIndex;
            m_iFontSizeIndex = a_PartDataCDC.m_iFontSizeIndex;
            m_eTextStyle = a_PartDataCDC.m_eTextStyle;
            m_eWidthMagnification = a_PartDataCDC.m_eWidthMagnification;
            m_eHeightMagnification = a_PartDataCDC.m_eHeightMagnification;
            m_eVerticalWriting = a_PartDataCDC.m_eVerticalWriting;
            m_eScroll = a_PartDataCDC.m_eScroll;
            m_eStartScroll = a_PartDataCDC.m_eStartScroll;
            m_byScrollSpeed = a_PartDataCDC.m_byScrollSpeed;
            m_byFontWidth = a_PartDataCDC.m_byFontWidth;
            m_byFontType = a_PartDataCDC.m_byFontType;
            m_eWithUnit = a_PartDataCDC.m_eWithUnit;
            m_byUnitDigits = a_PartDataCDC.m_byUnitDigits;
            m_ulUnitTextID = a_PartDataCDC.m_ulUnitTextID;
            m_bIsWindowsFont = a_PartDataCDC.m_bIsWindowsFont;

            // A null font in the source leaves this part's field null, since the field
            // initializers create no font objects.
            if (a_PartDataCDC.m_WinFontONCDC != null)
            {
                m_WinFontONCDC = new WindowsFontCDC(a_PartDataCDC.m_WinFontONCDC);
            }

            if (a_PartDataCDC.m_WinFontOFFCDC != null)
            {
                m_WinFontOFFCDC = new WindowsFontCDC(a_PartDataCDC.m_WinFontOFFCDC);
            }

            m_sComment = a_PartDataCDC.m_sComment;
            m_eActionMode = a_PartDataCDC.m_eActionMode;
            m_ulReferenceOrTriggerDevice = a_PartDataCDC.m_ulReferenceOrTriggerDevice;
            m_eCurrentMode = a_PartDataCDC.m_eCurrentMode;

            if (a_PartDataCDC.m_TriggerConditionCDC != null)
            {
                // Takes the condition's own Clone rather than sharing the source object. A null
                // condition in the source leaves this field null.
                m_TriggerConditionCDC = (TriggerConditionCDC)a_PartDataCDC.m_TriggerConditionCDC.Clone();
            }

            m_eTextAlignVertical = a_PartDataCDC.m_eTextAlignVertical;
            m_eTextAlignHorizontal = a_PartDataCDC.m_eTextAlignHorizontal;
            characterInputMethod = a_PartDataCDC.characterInputMethod;
            m_ulScriptID = a_PartDataCDC.m_ulScriptID;
            m_eRecoverBackground = a_PartDataCDC.m_eRecoverBackground;
            m_eNotDisplayImage = a_PartDataCDC.m_eNotDisplayImage;
            // Reads through the source's properties, which return the same fields the other lines
            // read directly.
            inputSecurity = a_PartDataCDC.InputSecurity;
            displaySecurity = a_PartDataCDC.DisplaySecurity;
            m_iDisplaySecurityGroupID = a_PartDataCDC.m_iDisplaySecurityGroupID;
            m_iInputSecurityGroupID = a_PartDataCDC.m_iInputSecurityGroupID;
            m_bMaskInputSecurityGroupID = a_PartDataCDC.m_bMaskInputSecurityGroupID;
            m_eInputArithmatic = a_PartDataCDC.m_eInputArithmatic;
            m_eDisplayArithmatic = a_PartDataCDC.m_eDisplayArithmatic;
            // Both texts are stored in the fields directly, bypassing the setters, so nothing is
            // re-parsed. The device lists are copied from the source just below instead.
            m_sInputArithmatic = a_PartDataCDC.m_sInputArithmatic;
            m_sDisplayArithmatic = a_PartDataCDC.m_sDisplayArithmatic;

            // Each list is copied into a new list, so adding to one part's list leaves the other's
            // unchanged.
            if (a_PartDataCDC.m_lsInputDeviceIDArr != null)
            {
                m_lsInputDeviceIDArr = new List<String>(a_PartDataCDC.m_lsInputDeviceIDArr);
            }

            if (a_PartDataCDC.m_lsDisplayDeviceIDArr != null)
            {
                m_lsDisplayDeviceIDArr = new List<String>(a_PartDataCDC.m_lsDisplayDeviceIDArr);
            }

            m_eActionModeForMultiFunction = a_PartDataCDC.m_eActionModeForMultiFunction;
            IsInitialized = a_PartDataCDC.IsInitialized;
            m_sReferenceOrTriggerDevice = a_PartDataCDC.m_sReferenceOrTriggerDevice;

            groupWidth = a_PartDataCDC.groupWidth;
            groupHeight = a_PartDataCDC.groupHeight;
            numberOfSwitches = a_PartDataCDC.numberOfSwitches;
            partOfCompositeType = a_PartDataCDC.partOfCompositeType;
            isGroupComponent = a_PartDataCDC.isGroupComponent;
            isReshapeComponent = a_PartDataCDC.isReshapeComponent;
            fontName = a_PartDataCDC.fontName;
            VolumeType = a_PartDataCDC.VolumeType;
            isGroupObjectProperty = a_PartDataCDC.isGroupObjectProperty;
            changeState = a_PartDataCDC.changeState;
            IsSelected = a_PartDataCDC.IsSelected;
            // Mode reads and writes the one static field, so this assignment leaves the shared
            // value as it was.
            Mode = a_PartDataCDC.Mode;
            IsOkButtonClickedOnDialog = a_PartDataCDC.IsOkButtonClickedOnDialog;
            partNo = a_PartDataCDC.partNo;
            outlineFontSize = a_PartDataCDC.outlineFontSize;
            lineSpacing = a_PartDataCDC.lineSpacing;
            // A new dictionary over the source's entries, or an empty one when the source has
            // none. Adding or removing keys on one part therefore does not change the other's map.
            if (a_PartDataCDC.KeepDeviceData != null)
            {
                KeepDeviceData = new Dictionary<string, WindLDR.Globals.DEVICE_STRUCT>(a_PartDataCDC.KeepDeviceData);
            }
            else
            {
                KeepDeviceData = new Dictionary<string, WindLDR.Globals.DEVICE_STRUCT>();
            }
            isPartLibFirstSave = a_PartDataCDC.isPartLibFirstSave;

            // These two are assigned by reference, so the copy and the source share the same
            // condition instances.
            inputConditionData = a_PartDataCDC.inputConditionData;
            visibleConditionData = a_PartDataCDC.visibleConditionData;
        }

        /// <summary>
        /// Maps the language chosen in the WindLDR options singleton to a font index and, as a side
        /// effect, sets fontName. English gives 0 with "Western", Japanese gives 1 with "Japanese",
        /// and Chinese gives 2 with "Simplified Chinese". The comparison is ordinal and
        /// case-sensitive, so any other text, "english" for instance, returns -1 and leaves
        /// fontName unchanged.
        /// </summary>
        protected int GetFontIndex()
        {
            int iFontIndex = -1;
            WindLDROptionsData wldr = WindLDROptionsData.Instance;

            if (String.Equals(wldr.SelectedLanguage, "English"))
            {
                iFontIndex = 0;
                fontName = "Western";
            }
            else if (String.Equals(wldr.SelectedLanguage, "Japanese"))
            {
                iFontIndex = 1;
                fontName = "Japanese";
            }
            else if (String.Equals(wldr.SelectedLanguage, "Chinese"))
            {
                iFontIndex = 2;
                fontName = "Simplified Chinese";
            }

            return iFontIndex;
        }

        /// <summary>
        /// Always builds a PartDataCDC through the copy constructor, so a subclass calling this
        /// inherited Clone gets back a PartDataCDC, not an instance of its own type.
        /// </summary>
        public override Object Clone()
        {
            return new PartDataCDC(this);
        }

        /// <summary>
        /// Collects the public properties of the runtime type, subclass ones included, that carry
        /// WNVDeviceAttribute. Four of them are declared in this class: SReferenceOrTriggerDevice,
        /// TriggerConditionCDC, Input_Arithmatic and Display_Arithmatic. Callers receive
        /// PropertyInfo objects and can read those values from any instance of that type.
        /// </summary>
        public virtual List<System.Reflection.PropertyInfo>  GetDeviceAddressListSupportedDeviceProperties()
        {
            List<System.Reflection.PropertyInfo> searchCriteria = new List<System.Reflection.PropertyInfo>();
            foreach (System.Reflection.PropertyInfo info in this.GetType().GetProperties())
            {
                if (Attribute.IsDefined(info, typeof(WNVDeviceAttribute)))
                {
                    searchCriteria.Add(info);
                }
            }

            return searchCriteria;
        }

        /// <summary>
        /// Registers this part's trigger condition in the two dictionaries of validateInfo, keyed
        /// by the condition ID. A part whose ID is 0 adds nothing to either dictionary.
        /// </summary>
        public override void ValidateDeviceAddress(ValidateDeviceInformation validateInfo)
        {
            //Input Condition Validation

            if (this.TriggerConditionCDC.DeviceORTriggerCondtnID != 0)
            {
                // Input side: this is skipped for timer conditions and for the enum's default
                // value. For a repeated ID the condition registered first stays, and the
                // ContainsKey check keeps Add from throwing on the duplicate key.
                if (this.TriggerConditionCDC.InputSelectedTriggerType != eTriggerType.E_TIMER_CONDITION && this.TriggerConditionCDC.InputSelectedTriggerType != default(eTriggerType))
                {
                    if (!validateInfo.FoundInputTriggerConditionIdDict.ContainsKey(this.TriggerConditionCDC.DeviceORTriggerCondtnID))
                    {
                        validateInfo.FoundInputTriggerConditionIdDict.Add(this.TriggerConditionCDC.DeviceORTriggerCondtnID, this.TriggerConditionCDC);
                    }
                }

                // The visible side tests its own trigger type and is skipped for timer and
                // always-visible conditions. The stored value is this part's own condition object,
                // not a copy.
                if (this.TriggerConditionCDC.VisibleSelectedTriggerType != eTriggerType.E_TIMER_CONDITION &&
                    this.TriggerConditionCDC.VisibleSelectedTriggerType != eTriggerType.E_ALWAYS_VISIBLE)
                {
                    if (!validateInfo.FoundVisibleTriggerConditionIdDict.ContainsKey(this.TriggerConditionCDC.DeviceORTriggerCondtnID))
                    { //Visible Condition Validation
                        validateInfo.FoundVisibleTriggerConditionIdDict.Add(this.TriggerConditionCDC.DeviceORTriggerCondtnID, this.TriggerConditionCDC);
                    }
                }
            }
        }
        /// <summary>
        /// Starts from the device IDs of the trigger condition setting built by the helper. It then
        /// appends the display arithmetic devices and then the input arithmetic devices, each only
        /// when that check state is E_CHECKED. Repeats are kept: display text "[D5]+[D6]" and input
        /// text "[D5]", both checked, append D5, D6, D5 after the trigger's IDs.
        /// </summary>
        public virtual List<String> GetCrossReferenceInformation()
        {
            List<string> DeviceIDArr = new List<string>();
            
            // The empty list created above is replaced by the list the helper returns, and the
            // arithmetic entries below are appended to that returned list.
            DeviceIDArr = Helper.RefereshTriggerConditionSettingCDC(TriggerConditionCDC).GetCrossReferenceInformation();

            if (DisplayArithmatic == eCheckState.E_CHECKED)
            {
                foreach (String str in DisplayDeviceIDArr)
                {
                    DeviceIDArr.Add(str);
                }
            }

            if (InputArithmatic == eCheckState.E_CHECKED)
            {
                foreach (String str in InputDeviceIDArr)
                {
                    DeviceIDArr.Add(str);
                }
            }

            return DeviceIDArr;
        }

        /// <summary>
        /// Lists the names written inside square brackets of an arithmetic expression, in order and
        /// with repeats. Text outside the brackets is ignored, and an empty expression gives an
        /// empty list.
        /// </summary>
        static private List<String> GetDeviceListForArithmaticOperation(string arithmaticOperationText)
        {
            int iBracketsCount = 0;
            string tempDeviceName = string.Empty;
            List<String> list = new List<string>();

            string text = arithmaticOperationText;
            for (int j = 0; j < text.Length; j++)
            {
                char cChar = text[j];

                // The depth is updated before the character is tested. An opening bracket is
                // therefore already inside and gets appended, while a closing one has already
                // brought the depth back to 0 and is not appended.
                if ("[" == cChar.ToString())
                    iBracketsCount++;
                else if ("]" == cChar.ToString())
                    iBracketsCount--;

                // Trace for "[D1]+5": '[' makes the depth 1 and is kept, 'D' and '1' are kept,
                // then ']' drops the depth to 0 and is not kept, leaving "[D1" to store, while
                // "+5" is skipped. Inner brackets stay in the name, so "[[A]]" stores "[A]".
                if (iBracketsCount != 0)
                    tempDeviceName += cChar.ToString();
                else if (iBracketsCount == 0 && tempDeviceName != string.Empty)
                {
                    // Drops the leading '[' captured when the depth first became 1, so an empty
                    // pair "[]" stores an empty string. A name still open at the end of the text
                    // is never stored, because storing happens only when the depth is back at 0.
                    tempDeviceName = tempDeviceName.Substring(1);
                    list.Add(tempDeviceName);
                    tempDeviceName = string.Empty;
                }
            }

            return list;

        }

        /// <summary>
        /// GetCrossReferenceInformation passes the same condition to the same helper through the
        /// TriggerConditionCDC property.
        /// </summary>
        public virtual TriggerConditionSettingCDC RefreshTriggerConditionSettingCDC()
        {
            TriggerConditionSettingCDC triggerConditionSetting = new TriggerConditionSettingCDC();

            return Helper.RefereshTriggerConditionSettingCDC(m_TriggerConditionCDC);
        }
    }
}

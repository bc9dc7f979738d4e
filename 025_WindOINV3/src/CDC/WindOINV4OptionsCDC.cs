/*
 * Holds editor-wide options in a shared options object, a font record laid out for native interop,
 * and a per-object Windows font setting built from those options. WindOINV4OptionsCDC.Instance
 * creates the options object on the first read, with the constructor's defaults, and returns that
 * same object afterwards. Callers change options through its properties and get independent copies
 * through Clone or the copy constructor. LOGFONT copies itself field by field, and both other
 * classes use that copy. WindowsFontCDC reads the shared options in its field initializers, so
 * options should be set before fonts are created, because later option changes do not reach fonts
 * that already exist.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO.Ports;
using System.Runtime.InteropServices;

namespace WindOINV3.CDC
{
    using Common;

    
    /// <summary>
    /// Options are plain get/set properties over private fields. The field initializers and the
    /// parameterless constructor both set defaults. The copy constructor gives a copy its own
    /// nested containers and dictionaries.
    /// </summary>
    public class WindOINV4OptionsCDC : ICloneable
    {
        private int incrementAddress;
        private eNotationMode notationMode;
        private bool enableIncrementAddress;
        private bool enableTextAutoResizing;
        private WorkSpaceSetupCDC workSpaceSetupCDC;
        private string fontName = string.Empty;
        private string fontSize = string.Empty;
        private string fontStyle = string.Empty;
        private string characterSet = string.Empty;
        eAutoChangeIME autoChangeIME;
        Color colorsBaseScreens = Color.Black;
        Color colorsPopupScreens = Color.Black;
        Color colorsPasswordScreens = Color.Black;
        Color monoBaseScreens = Color.Black;
        Color monoPopupScreens = Color.Black;
        Color monoPasswordScreens = Color.Black;
        /// <summary>
        /// Backing field for Instance. The constructors are public, so other instances can exist
        /// alongside the shared one, and they are never stored here.
        /// </summary>
        private static WindOINV4OptionsCDC instance;
        private bool isEnableEmailAddressValidation;
        private DefaultPropertiesContainerCDC colorObjectProperties;
        private DefaultPropertiesContainerCDC monoObjectProperties;
        private bool isPreviousVersionFnsCompatible;
        private bool isHG1BCompatible;

        /// <summary>
        /// Only this initializer and the property setter assign this value.
        /// </summary>
        private string nvDefaultLanguageFont = "Western";
        
        
        private int automaticFileSaveDuration;
        private bool automaticRecoverFile;        
        private bool backup;
        private bool automaticFileSave;
        /// <summary>
        /// Keys are strings and values are Size structs. A copied dictionary therefore holds
        /// independent entries, and changing a size in a copy leaves the source untouched.
        /// </summary>
        private Dictionary<string, Size> colorLCDDefObjSizeDic = new Dictionary<string, Size>();
        private Dictionary<string, Size> monoLCDDefObjSizeDic = new Dictionary<string, Size>();
        private bool isSetDeviceDefault = true;
        /// <summary>
        /// Each value pairs a string with an int. Tuple has no setters, so a copy can share these
        /// tuple objects without either side changing the other's entries.
        /// </summary>
        private Dictionary<string, Tuple<string, int>> chartFontColorDic = new Dictionary<string, Tuple<string, int>>();
        private Dictionary<string, Tuple<string, int>> chartFontMonoDic = new Dictionary<string, Tuple<string, int>>();
        /// <summary>
        /// A new LOGFONT has every numeric field at 0 and lfFaceName null. WindowsFontCDC copies
        /// this object when it is created.
        /// </summary>
        LOGFONT logFont = new LOGFONT();
        /// <summary>
        /// Sets every option to its default, repeating most of the field initializers.
        /// colorObjectProperties and monoObjectProperties start as null, so readers must check for
        /// null until they are assigned. IsUseOptionsDefaultFlagDic and IsUseOptionsScreenColorDic
        /// are not created here.
        /// </summary>
        public WindOINV4OptionsCDC()
        {
            // default settings.
            incrementAddress = 1;
            notationMode = eNotationMode.E_HYPHENDELIMITED;
            enableIncrementAddress = true;
            enableTextAutoResizing = false;
            autoChangeIME = eAutoChangeIME.E_CHECKED;
            workSpaceSetupCDC = new WorkSpaceSetupCDC();
            isPreviousVersionFnsCompatible = false;
            isHG1BCompatible = false;
            isEnableEmailAddressValidation = false;
            fontName = string.Empty;
            fontSize = string.Empty;
            fontStyle = string.Empty;
            characterSet = string.Empty;
            colorsBaseScreens = Color.Black;
            colorsPopupScreens = Color.Black;
            colorsPasswordScreens = Color.Black;
            monoBaseScreens = Color.Black;
            monoPopupScreens = Color.Black;
            monoPasswordScreens = Color.Black;

            colorObjectProperties = null;
            monoObjectProperties = null;

            colorLCDDefObjSizeDic = new Dictionary<string, Size>();
            monoLCDDefObjSizeDic = new Dictionary<string, Size>();
            isSetDeviceDefault = true;
            logFont= new LOGFONT();

            // Automatic save, recovery and backup all start off. The save duration still starts at
            // 5, so turning saving on later has a value to use. The backup count starts at 0.
            automaticFileSaveDuration = 5;
            defaultFileLocation = string.Empty;
            automaticRecoverFile = false;
            backup = false;
            automaticFileSave = false;
            backupFileLocation = string.Empty;
            backupFilesNumber = 0;
        }
                
        /// <summary>
        /// Creates the shared options object on the first read only. Every later read returns that
        /// same object, so a change made through any reference is seen by all readers, including
        /// the WindowsFontCDC field initializers.
        /// </summary>
        public static WindOINV4OptionsCDC Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new WindOINV4OptionsCDC();
                }
                return instance;
            }
        }

        public int IncrementAddress
        {
            get { return incrementAddress; }
            set { incrementAddress = value; }
        }

        public WorkSpaceSetupCDC WorkSpaceSetupCDC
        {
            get { return workSpaceSetupCDC; }
            set { workSpaceSetupCDC = value; }
        }

        public bool EnableIncrementAddress
        {
            get { return enableIncrementAddress; }
            set { enableIncrementAddress = value; }
        }

        public bool EnableTextAutoResizing
        {
            get { return enableTextAutoResizing; }
            set { enableTextAutoResizing = value; }
        }

        public eNotationMode NotationMode
        {
            get { return notationMode; }
            set { notationMode = value; }
        }

        public eAutoChangeIME AutoChangeIME
        {
            get { return autoChangeIME; }
            set { autoChangeIME = value; }
        }

        public bool IsEnableEmailAddressValidation
        {
            get { return isEnableEmailAddressValidation; }
            set { isEnableEmailAddressValidation = value; }
        }

        public string FontName
        {
            get { return fontName; }
            set { fontName = value; }
        }
        public string FontSize
        {
            get { return fontSize; }
            set { fontSize = value; }
        }
        public string FontStyle
        {
            get { return fontStyle; }
            set { fontStyle = value; }
        }
        public string CharacterSet
        {
            get { return characterSet; }
            set { characterSet = value; }
        }

        public Color ColorsBaseScreens
        {
            get { return colorsBaseScreens; }
            set { colorsBaseScreens = value; }
        }

        public Color ColorsPopupScreens
        {
            get { return colorsPopupScreens; }
            set { colorsPopupScreens = value; }
        }

        public Color ColorsPasswordScreens
        {
            get { return colorsPasswordScreens; }
            set { colorsPasswordScreens = value; }
        }

        public Color MonoBaseScreens
        {
            get { return monoBaseScreens; }
            set { monoBaseScreens = value; }
        }

        public Color MonoPopupScreens
        {
            get { return monoPopupScreens; }
            set { monoPopupScreens = value; }
        }

        public Color MonoPasswordScreens
        {
            get { return monoPasswordScreens; }
            set { monoPasswordScreens = value; }
        }


        public string NvDefaultLanguageFont
        {
            get { return nvDefaultLanguageFont; }
            set { nvDefaultLanguageFont = value; }
        }
        /// <summary>
        /// May be null. The copy constructor copies it only when it is set.
        /// </summary>
        public DefaultPropertiesContainerCDC ColorObjectProperties
        {
            get { return colorObjectProperties; }
            set { colorObjectProperties = value; }
        }

        public DefaultPropertiesContainerCDC MonoObjectProperties
        {
            get { return monoObjectProperties; }
            set { monoObjectProperties = value; }
        }
        /// <summary>
        /// The getter returns the live dictionary, so adding or changing entries through it edits
        /// these options directly. The setter replaces the dictionary reference.
        /// </summary>
        public Dictionary<string, Size> ColorLCDDefObjSizeDic
        {
            get { return colorLCDDefObjSizeDic; }
            set { colorLCDDefObjSizeDic = value; }
        }

        public Dictionary<string, Size> MonoLCDDefObjSizeDic
        {
            get { return monoLCDDefObjSizeDic; }
            set { monoLCDDefObjSizeDic = value; }
        }

        public Dictionary<string, Tuple<string, int>> ChartFontColorDic { get => chartFontColorDic; set => chartFontColorDic = value; }
        public Dictionary<string, Tuple<string, int>> ChartFontMonoDic { get => chartFontMonoDic; set => chartFontMonoDic = value; }

        /// <summary>
        /// Returns the live LOGFONT, not a copy. WindowsFontCDC builds a new LOGFONT from this
        /// value in its field initializer, so it must be non-null when any WindowsFontCDC is
        /// constructed.
        /// </summary>
        public LOGFONT LogFont { get => logFont; set => logFont = value; }
        public bool IsPreviousVersionFnsCompatible
        {
            get { return isPreviousVersionFnsCompatible; }
            set { isPreviousVersionFnsCompatible = value; }
        }

        public bool IsHG1BCompatible
        {
            get { return isHG1BCompatible; }
            set { isHG1BCompatible = value; }
        }

        /// <summary>
        /// Builds an independent copy of another options object. This constructor does not chain to
        /// the parameterless one. With a null argument, only the field initializers apply:
        /// incrementAddress is 0, workSpaceSetupCDC is null, and strings are empty.
        /// </summary>
        public WindOINV4OptionsCDC(WindOINV4OptionsCDC windOINV4OptionsCDC)
        {
            if (windOINV4OptionsCDC != null)
            {
                incrementAddress = windOINV4OptionsCDC.incrementAddress;
                notationMode = windOINV4OptionsCDC.NotationMode;
                enableIncrementAddress = windOINV4OptionsCDC.EnableIncrementAddress;
                enableTextAutoResizing = windOINV4OptionsCDC.EnableTextAutoResizing;
                autoChangeIME = windOINV4OptionsCDC.AutoChangeIME;
                // Clone is called directly on the source's WorkSpaceSetupCDC, so the source must
                // have a non-null one.
                workSpaceSetupCDC = (WorkSpaceSetupCDC)windOINV4OptionsCDC.WorkSpaceSetupCDC.Clone();
                isPreviousVersionFnsCompatible = windOINV4OptionsCDC.IsPreviousVersionFnsCompatible;
                isHG1BCompatible = windOINV4OptionsCDC.IsHG1BCompatible;
                isEnableEmailAddressValidation = windOINV4OptionsCDC.IsEnableEmailAddressValidation;
                fontName = windOINV4OptionsCDC.FontName;
                fontSize = windOINV4OptionsCDC.FontSize;
                fontStyle = windOINV4OptionsCDC.FontStyle;
                characterSet = windOINV4OptionsCDC.CharacterSet;
                colorsBaseScreens = windOINV4OptionsCDC.ColorsBaseScreens;
                colorsPopupScreens = windOINV4OptionsCDC.ColorsPopupScreens;
                colorsPasswordScreens = windOINV4OptionsCDC.colorsPasswordScreens;
                monoBaseScreens = windOINV4OptionsCDC.MonoBaseScreens;
                monoPopupScreens = windOINV4OptionsCDC.monoPopupScreens;
                monoPasswordScreens = windOINV4OptionsCDC.monoPasswordScreens;
                // The container is copied through its own copy constructor. When the source has
                // none, this field keeps its null default.
                if (windOINV4OptionsCDC.colorObjectProperties != null)
                {
                    colorObjectProperties = new DefaultPropertiesContainerCDC(windOINV4OptionsCDC.colorObjectProperties);
                }
                if (windOINV4OptionsCDC.monoObjectProperties != null)
                {
                    monoObjectProperties = new DefaultPropertiesContainerCDC(windOINV4OptionsCDC.monoObjectProperties);
                }
                // Each dictionary is rebuilt with the source's entries. Adding or removing keys in
                // the copy then does not affect the source.
                colorLCDDefObjSizeDic = new Dictionary<string, Size>(windOINV4OptionsCDC.colorLCDDefObjSizeDic);
                monoLCDDefObjSizeDic = new Dictionary<string, Size>(windOINV4OptionsCDC.monoLCDDefObjSizeDic);
                chartFontColorDic = new Dictionary<string, Tuple<string, int>>(windOINV4OptionsCDC.chartFontColorDic);
                chartFontMonoDic = new Dictionary<string, Tuple<string, int>>(windOINV4OptionsCDC.chartFontMonoDic);
                isSetDeviceDefault = windOINV4OptionsCDC.IsSetDeviceDefault;
                // LOGFONT is a class, so the copy gets its own LOGFONT built from the source's.
                // Changing its fields through one is not seen by the other.
                logFont = windOINV4OptionsCDC.logFont != null ? new LOGFONT(windOINV4OptionsCDC.logFont) : null;
                automaticFileSaveDuration = windOINV4OptionsCDC.AutomaticFileSaveDuration;
                defaultFileLocation = windOINV4OptionsCDC.DefaultFileLocation;
                automaticRecoverFile = windOINV4OptionsCDC.AutomaticRecoverFile;
                backup = windOINV4OptionsCDC.Backup;
                automaticFileSave = windOINV4OptionsCDC.AutomaticFileSave;
                backupFileLocation = windOINV4OptionsCDC.BackupFileLocation;
                backupFilesNumber = windOINV4OptionsCDC.BackupFilesNumber;
            }
        }

        #region ICloneable Members

        /// <summary>
        /// Returns a copy built by the copy constructor. It is virtual so a derived options class
        /// can return its own type.
        /// </summary>
        public virtual object Clone()
        {
            return new WindOINV4OptionsCDC(this);
        }

        /// <summary>
        /// AutomaticFileSaveDuration and the settings after it are plain properties. The copy
        /// constructor copies each of them.
        /// </summary>
        public int AutomaticFileSaveDuration { get => automaticFileSaveDuration; set => automaticFileSaveDuration = value; }
        public string DefaultFileLocation { get => defaultFileLocation; set => defaultFileLocation = value; }
        public bool AutomaticRecoverFile { get => automaticRecoverFile; set => automaticRecoverFile = value; }
        public bool Backup { get => backup; set => backup = value; }
        public bool AutomaticFileSave { get => automaticFileSave; set => automaticFileSave = value; }
        public string BackupFileLocation { get => backupFileLocation; set => backupFileLocation = value; }

        /// <summary>
        /// Defaults to 0 through the constructor.
        /// </summary>
        private int backupFilesNumber;
        /// <summary>
        /// Is set and read only through IsAutoSaveSettingsChanged. No code here changes it.
        /// </summary>
        private bool isAutoSaveSettingsChanged;
        private bool placeQATBelowRibbon;
        private string defaultFileLocation = string.Empty;
        private string backupFileLocation = string.Empty;

        public int BackupFilesNumber { get => backupFilesNumber; set => backupFilesNumber = value; }
        public bool IsAutoSaveSettingsChanged { get => isAutoSaveSettingsChanged; set => isAutoSaveSettingsChanged = value; }
        /// <summary>
        /// Maps names to bitmaps. The getters return the live dictionaries.
        /// </summary>
        private Dictionary<string, Bitmap> defaultQATItems = new Dictionary<string, Bitmap>();
        private Dictionary<string, Bitmap> selectedQATItems = new Dictionary<string, Bitmap>();

        public Dictionary<string, Bitmap> SelectedQATItems { get => selectedQATItems; set => selectedQATItems = value; }
        public Dictionary<string, Bitmap> DefaultQATItems { get => defaultQATItems; set => defaultQATItems = value; }
        public bool PlaceQATBelowRibbon { get => placeQATBelowRibbon; set => placeQATBelowRibbon = value; }
        public bool IsSetDeviceDefault { get => isSetDeviceDefault; set => isSetDeviceDefault = value; }

        /// <summary>
        /// Both dictionaries stay null until ResetUseOptionsDefaultFlag runs, so their getters
        /// return null before that. After it runs, reading an absent key through the indexer throws
        /// KeyNotFoundException.
        /// </summary>
        private Dictionary<eEntityType, bool> isUseOptionsDefaultFlagDic;
        private Dictionary<string, bool> isUseOptionsScreenColorDic;
        public Dictionary<eEntityType, bool> IsUseOptionsDefaultFlagDic { get { return isUseOptionsDefaultFlagDic; } set { isUseOptionsDefaultFlagDic = value; } }
        public Dictionary<string, bool> IsUseOptionsScreenColorDic { get { return isUseOptionsScreenColorDic; } set { isUseOptionsScreenColorDic = value; } }
        #endregion

        /// <summary>
        /// Replaces both dictionaries with new ones in which every entry is true. There are 25
        /// entity types and 3 screen keys. Any value set before the call is discarded, and code
        /// holding the old dictionary references keeps the old contents.
        /// </summary>
        public void ResetUseOptionsDefaultFlag()
        {
            isUseOptionsDefaultFlagDic = new Dictionary<eEntityType, bool> {
                                                                                               { eEntityType.E_BITBUTTON, true },
                                                                                               { eEntityType.E_WORDBUTTON, true },
                                                                                               { eEntityType.E_PRINTBUTTON, true },
                                                                                               { eEntityType.E_KEYBUTTON, true },
                                                                                               { eEntityType.E_GOTOSCREENBUTTON, true },
                                                                                               { eEntityType.E_MULTIFUNCTION_BUTTON, true },
                                                                                               { eEntityType.E_PILOTLAMP, true },
                                                                                               { eEntityType.E_MULTISTATE_LAMP, true },
                                                                                               { eEntityType.E_KEYPAD, true },
                                                                                               { eEntityType.E_SELECTORSWITCH, true },
                                                                                               { eEntityType.E_POTENTIOMETER, true },
                                                                                               { eEntityType.E_NUMERICINPUT, true },
                                                                                               { eEntityType.E_CHARACTERINPUT, true },
                                                                                               { eEntityType.E_VIDEODISPLAY, true },
                                                                                               { eEntityType.E_MESSAGEDISPLAY, true },
                                                                                               { eEntityType.E_MESSAGESWITCHINGDISPLAY, true },
                                                                                               { eEntityType.E_ALARMLISTDISPLAY, true },
                                                                                               { eEntityType.E_ALARMLOGDISPLAY, true },
                                                                                               { eEntityType.E_DATALOGDISPLAY, true },
                                                                                               { eEntityType.E_NUMERICALDISPLAY, true },
                                                                                               { eEntityType.E_CALENDAR, true },
                                                                                               { eEntityType.E_BARCHART, true },
                                                                                               { eEntityType.E_LINECHART, true },
                                                                                               { eEntityType.E_PIECHART, true },
                                                                                               { eEntityType.E_METER, true }
                                                                                           };
            // Keys are plain strings compared with the default string comparer, so lookups must
            // match their exact spelling and case, for example "POPUP_SCREEN".
            isUseOptionsScreenColorDic = new Dictionary<string, bool> {
                                                                                            { "BASE_SCREEN", true },
                                                                                            { "POPUP_SCREEN", true },
                                                                                            { "PASSWORD_INPUT_SCREEN", true }
                                                                                        };
        }
    }
   

    /// <summary>
    /// LOGFONT
    /// </summary>
    /// <remarks>
    /// refer to https://msdn.microsoft.com/pl-pl/library/windows/desktop/dd145037%28v=vs.85%29.aspx
    /// </remarks>
	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
    [Serializable]
    public class LOGFONT
    {
        
        /// <summary>
        /// Sequential layout marshals these fields in declaration order, matching the Win32 LOGFONT
        /// structure. Reordering, adding or retyping fields changes the native layout that a call
        /// receives.
        /// </summary>
        public int lfHeight;
        public int lfWidth = 0;
        public int lfEscapement = 0;
        public int lfOrientation = 0;
        public int lfWeight = 0;
        public byte lfItalic = 0;
        public byte lfUnderline = 0;
        public byte lfStrikeOut = 0;
        public byte lfCharSet = 0;
        public byte lfOutPrecision = 0;
        public byte lfClipPrecision = 0;
        public byte lfQuality = 0;
        public byte lfPitchAndFamily = 0;
        /// <summary>
        /// The face name is marshaled into a fixed inline buffer of 32 characters. Because the
        /// buffer includes the terminator, longer names are cut to fit. With CharSet.Auto on
        /// Windows, the buffer holds wide characters.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string lfFaceName;

        /// <summary>
        /// Leaves every field at its initializer value: zeros, and a null face name.
        /// </summary>
        public LOGFONT()
        {
        }


        /// <summary>
        /// Copies all fields one by one, so the new object can be changed without affecting
        /// winLogFont. The argument must be non-null. The face name string is shared, but strings
        /// cannot be changed.
        /// </summary>
        public LOGFONT(LOGFONT winLogFont)
        {
            this.lfHeight = winLogFont.lfHeight;
            this.lfWidth = winLogFont.lfWidth;
            this.lfEscapement = winLogFont.lfEscapement;
            this.lfOrientation = winLogFont.lfOrientation;
            this.lfWeight = winLogFont.lfWeight;
            this.lfItalic = winLogFont.lfItalic;
            this.lfUnderline = winLogFont.lfUnderline;
            this.lfStrikeOut = winLogFont.lfStrikeOut;
            this.lfCharSet = winLogFont.lfCharSet;
            this.lfOutPrecision = winLogFont.lfOutPrecision;
            this.lfClipPrecision = winLogFont.lfClipPrecision;
            this.lfQuality = winLogFont.lfQuality;
            this.lfPitchAndFamily = winLogFont.lfPitchAndFamily;
            this.lfFaceName = winLogFont.lfFaceName;
        }
    }
    #region WindowsFontCDC

    /// <summary>
    /// WindowsFont CDC
    /// </summary>
    [Serializable]
    public class WindowsFontCDC : BaseCDC
    {
        /// <summary>
        /// Field initializers run before any constructor body, so every new font starts from the
        /// shared options as they are at that moment. A later change to those options does not
        /// reach an existing font.
        /// </summary>
        private LOGFONT winLogFont = new LOGFONT(WindOINV4OptionsCDC.Instance.LogFont);
        private string styleName = WindOINV4OptionsCDC.Instance.FontStyle;
        private char reverse = ' ';

        /// <summary>
        /// Store as bitmap and display it as screen.
        /// </summary>
        [NonSerialized]
        private Size bmpSize;
        /// <summary>
        /// BitmapDataSize, FontInfo and FontColor have setters that do not raise IsModified.
        /// </summary>
        private UInt32 bitmapDataSize;
        /// <summary>
        /// Converts the options' character set name to a numeric value through Helper. If no
        /// character set name has been set, it starts as an empty string.
        /// </summary>
        private int codePage = Helper.GetWindowsFontCharacterSetFromString(WindOINV4OptionsCDC.Instance.CharacterSet);
        private UInt32 characterPitch;
        private UInt32 spaceBetweenLines;
        private bool isWindowsFontChanged;
        /// <summary>
        /// Copies the face name and size strings from the shared options as they are at
        /// construction.
        /// </summary>
        private string faceName = WindOINV4OptionsCDC.Instance.FontName;
        private string size = WindOINV4OptionsCDC.Instance.FontSize;
        private UInt32 fontInfo;
        private Color fontColor = Color.Black;
        /// <summary>
        /// Set/Get WINDOWS LOGFONT.
        /// </summary>
        public LOGFONT WinLogFont
        {
            get
            {
                return this.winLogFont;
            }
            // Stores the given reference without copying it, so a later change to that LOGFONT is
            // seen here. It also marks the object as modified.
            set
            {
                this.winLogFont = value;
                IsModified = true;
            }
        }

        /// <summary>
        /// Set/Get LCD character style name.
        /// </summary>
        public string StyleName
        {
            set
            {
                this.styleName = value;
                IsModified = true;
            }
            get
            {
                return this.styleName;
            }
        }

        /// <summary>
        /// Set/Get Reverse.
        /// </summary>
        public char Reverse
        {
            // Unlike WinLogFont, StyleName, CharacterPitch, SpaceBetweenLines, CodePage, FaceName
            // and Size, this setter leaves IsModified unchanged. BmpSize, BitmapDataSize,
            // IsWindowsFontChanged, FontInfo and FontColor behave the same way.
            set
            {
                this.reverse = value;
            }
            get
            {
                return this.reverse;
            }
        }

        /// <summary>
        /// Set/Get Bmp Size.
        /// </summary>
        public Size BmpSize
        {
            // The backing field is NonSerialized, so after deserialization this holds an empty
            // Size (0, 0) until it is set again.
            set
            {
                this.bmpSize = value;
            }
            get
            {
                return this.bmpSize;
            }
        }

        /// <summary>
        /// Set/Get the data size of the bitmap.
        /// </summary>
        public UInt32 BitmapDataSize
        {
            set
            {
                this.bitmapDataSize = value;
            }
            get
            {
                return this.bitmapDataSize;
            }
        }

        /// <summary>
        /// Set/Get the value of Character Spacing.
        /// </summary>
        public UInt32 CharacterPitch
        {
            set
            {
                this.characterPitch = value;
                IsModified = true;
            }
            get
            {
                return this.characterPitch;
            }
        }

        /// <summary>
        /// Set/Get the value of space between lines.
        /// </summary>
        public UInt32 SpaceBetweenLines
        {
            set
            {
                this.spaceBetweenLines = value;
                IsModified = true;
            }
            get
            {
                return this.spaceBetweenLines;
            }
        }

        /// <summary>
        /// Set/Get the value of CodePage.
        /// </summary>
        public int CodePage
        {
            set
            {
                this.codePage = value;
                IsModified = true;
            }
            get
            {
                return this.codePage;
            }
        }

        /// <summary>
        /// Set/Get Windows Font Changed Flag
        /// </summary>
        public bool IsWindowsFontChanged
        {
            get
            {
                return isWindowsFontChanged;
            }
            set
            {
                this.isWindowsFontChanged = value;

            }
        }



        /// <summary>
        /// Set/Get the value of FaceName.
        /// </summary>
        public string FaceName
        {
            set
            {
                this.faceName = value;
                IsModified = true;
            }
            get
            {
                return this.faceName;
            }
        }

        /// <summary>
        /// Set/Get the value of Size.
        /// </summary>
        public string Size
        {
            set
            {
                this.size = value;
                IsModified = true;
            }
            get
            {
                return this.size;
            }
        }

        /// <summary>
        /// Set/Get the FontInfo.
        /// </summary>
        public UInt32 FontInfo
        {
            set
            {
                this.fontInfo = value;
            }
            get
            {
                return this.fontInfo;
            }
        }
        /// <summary>
        /// Set/Get the value of Font Color.
        /// </summary>
        public Color FontColor
        {
            set
            {
                this.fontColor = value;
            }
            get
            {
                return this.fontColor;
            }
        }

        /// <summary>
        /// Relies only on the field initializers, so the new font mirrors the current shared
        /// options.
        /// </summary>
        public WindowsFontCDC()
        {
        }

        /// <summary>
        /// Copies another font through the property setters. Some of those setters raise IsModified
        /// along the way, and the last line corrects it. The argument must be non-null.
        /// </summary>
        public WindowsFontCDC(WindowsFontCDC windowsFontCDC)
            : base()
        {
            // When the source has no LOGFONT, this copy keeps the one built from the shared
            // options rather than becoming null.
            if (windowsFontCDC.WinLogFont != null)
            {
                this.WinLogFont = new LOGFONT(windowsFontCDC.WinLogFont);
            }
            this.StyleName = windowsFontCDC.StyleName;
            this.Reverse = windowsFontCDC.Reverse;
            this.BmpSize = windowsFontCDC.BmpSize;
            this.BitmapDataSize = windowsFontCDC.BitmapDataSize;
            this.CharacterPitch = windowsFontCDC.CharacterPitch;
            this.SpaceBetweenLines = windowsFontCDC.SpaceBetweenLines;
            this.CodePage = windowsFontCDC.CodePage;
            this.IsWindowsFontChanged = windowsFontCDC.IsWindowsFontChanged;
            this.FaceName = windowsFontCDC.FaceName;
            this.Size = windowsFontCDC.Size;
            // fontInfo and fontColor are assigned directly. Their setters do not raise IsModified
            // either, so the result is the same.
            this.fontInfo = windowsFontCDC.FontInfo;
            this.fontColor = windowsFontCDC.fontColor;
            // This must stay after the setter calls, which raise IsModified. For example, a source
            // with IsModified false gives a copy with IsModified false, not true.
            this.IsModified = windowsFontCDC.IsModified;
        }

        /// <summary>
        /// Builds a font setting from an existing LOGFONT. The font is stored by reference, not
        /// copied. It must be non-null, since its face name, height and character set are read from
        /// it. The values that the field initializers took from the shared options are then
        /// overwritten.
        /// </summary>
        public WindowsFontCDC(LOGFONT font)
        {
            this.WinLogFont = font;
            this.StyleName = Helper.GetFontStyleName(font);
            this.IsWindowsFontChanged = false;

            this.FaceName = font.lfFaceName;
            // Turns the LOGFONT height into a size through the global helper, and stores that size
            // as a string of its number.
            this.Size = WindOINV3.GlobalLibrary.WNVGlobalHelper.WNVHelperFunction.GetWindowsLogFontSizeByHeight(font.lfHeight).ToString();
            // Converts lfCharSet to a name and back to a number twice, and stores only the final
            // number. The stored code page is therefore whatever the Helper mappings give for that
            // character set.
            this.CodePage = Helper.GetWindowsFontCharacterSetFromString(Helper.GetCharactersetString(Helper.GetWindowsFontCharacterSetFromString(Helper.GetCharactersetString(font.lfCharSet))));

            // The setters above raised IsModified, so it is cleared here and a font built from a
            // LOGFONT starts unmodified.
            this.IsModified = false;
        }

        /// <summary>
        /// Returns a copy built by the copy constructor. The copy gets its own LOGFONT whenever the
        /// source has one, and keeps the source's IsModified flag.
        /// </summary>
        public override object Clone()
        {
            return new WindowsFontCDC(this);
        }
    }   
    #endregion
}

/*
 * Runs the part library panel and its custom library drawing surface. The parameterless
 * constructor is reached only through Default: it binds to the main form, switches to read-only
 * mode when another process with the same name is running, loads localized captions, and builds
 * the library and sample folder paths. The public constructor builds a separate instance around a
 * new DrawingPanel whose drawing object reports back through handlers on this class.
 * ListViewBackColor pushes one colour to both library surfaces. A drag from the standard list view
 * packs the selection, read through viewBrowserCDC and the item's ImageIndex, into a DragDropCDC,
 * and QueryContinueDrag ends the drag based on the mouse buttons held.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Resources;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using DevComponents.AdvTree;
using DevComponents.DotNetBar;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using WINDLDR;
using WindLDR.Globals;
using WindLDR.Globals.Constants;
using WindLDR.Globals.Enums;
using WindLDR.Globals.ResourceManagement;
using WindOINV3.CDC;
using WindOINV3.Data;
using WindOINV3.Data.DataObjects;
using WindOINV3.Data.DataObjects.Screen;
using WindOINV3.DialogManager.UserControls;
using WindOINV3.Drawing;
using WindOINV3.Global;
using WindOINV3.PictureManager;
using WindOINV3.ProjectDB;
using WindOINV3.RepManager;
using WindOINV3.Serialization;
using WindOINV3.TriggerConditionManager;
using WindOINV4.NV4Converter;
using WindOINV4.TagManager;
using WindOINV4.WCFNetNamedPipeService;
using WindOINV4.WebPageEditor;
using WindOINV4.WNVHelp;
using static WindOINV3.CDC.Helper;

namespace WindOINV3.Windows
{
    /// <summary>
    /// Manages the Part library and Custom Library
    /// </summary>
    internal partial class PartLibraryManager : IDisposable
    {
        #region constants for library part
        /// <summary>
        /// Each style value is matched character for character, including its spacing: the circle
        /// and rectangle picture values have spaces around the last hyphen, while the display
        /// rectangle and degree values do not.
        /// </summary>
        private const string STYLE_RECTANGLE_DISPLAY_PICTURE = "WNV_PART_LIST_OR_VIEW_BROWSER_IMAGE_PICTURE-RECTANGLE1";
        private const string STYLE_CIRCLE_PICTURE = "WNV_PART_LIST_OR_VIEW_BROWSER_IMAGE_PICTURE - CIRCLE1";
        private const string STYLE_RECTANGLE_PICTURE = "WNV_PART_LIST_OR_VIEW_BROWSER_IMAGE_PICTURE - RECTANGLE1";
        private const string STYLE_90DEGREE_PICTURE = "WNV_PART_LIST_OR_VIEW_BROWSER_IMAGE_PICTURE-90 DEGREE";
        private const string STYLE_180DEGREE_PICTURE = "WNV_PART_LIST_OR_VIEW_BROWSER_IMAGE_PICTURE-180 DEGREE";
        private const string STYLE_270DEGREE_PICTURE = "WNV_PART_LIST_OR_VIEW_BROWSER_IMAGE_PICTURE-270 DEGREE";
        private const string STYLE_RECTANGLE_STANDARD = "WNV_PART_LIST_OR_VIEW_BROWSER_IMAGE_RECTANGLE";
        private const string STYLE_CIRCLE_STANDARD = "WNV_PART_LIST_OR_VIEW_BROWSER_IMAGE_CIRCLE";
        private const string STYLE_SPECIAL_STANDARD = "WNV_PART_LIST_OR_VIEW_BROWSER_IMAGE_SPECIAL";
        private const string STYLE_NUMERICAL_PICTURE = "WNV_PART_LIST_OR_VIEW_BROWSER_IMAGE_NUMERICAL";
        private const string STYLE_ALPHABET_PICTURE = "WNV_PART_LIST_OR_VIEW_BROWSER_IMAGE_ALPHABET";
        private const string STYLE_KANA_PICTURE = "WNV_PART_LIST_OR_VIEW_BROWSER_IMAGE_KANA";
        private const string STYLE_STANDARD = "WNV_PART_LIST_OR_VIEW_BROWSER_IMAGE_STANDARD";
        private const string STYLE_HORIZONTAL = "WNV_PART_LIST_OR_VIEW_BROWSER_IMAGE_HORIZONTAL";
        private const string STYLE_VERTICAL = "WNV_PART_LIST_OR_VIEW_BROWSER_IMAGE_VERTICAL";
        /// <summary>
        /// Image identifiers are compared as the literal strings shown, so spellings such as
        /// Numercial16 or DisplayRectangel16 must be kept exactly as they are.
        /// </summary>
        private const string IMAGE_LIB_STANDARD = "LibStandard";
        private const string IMAGE_LIB_CUSTOM = "LibCustom";
        private const string IMAGE_LIB_SAMPLE = "LibSample";
        private const string IMAGE_LIB_FILE = "LibFile";
        private const string IMAGE_RECTANGLE_PICTURE = "RectanglePic16";
        private const string IMAGE_CIRCLE_PICTURE = "CirclePic16";
        private const string IMAGE_RECTANGLE_DISPLAY_PICTURE = "DisplayRectangel16";
        private const string IMAGE_90DEGREE_PICTURE = "_90Degree16";
        private const string IMAGE_180DEGREE_PICTURE = "_180Degree16";
        private const string IMAGE_270DEGREE_PICTURE = "_270Degree16";
        private const string IMAGE_RECTANGLE_STANDARD = "Rectangle16";
        private const string IMAGE_CIRCLE_STANDARD = "Circle16";
        private const string IMAGE_SPECIAL_STANDARD = "Special16";
        private const string IMAGE_NUMERICAL_PICTURE = "Numercial16";
        private const string IMAGE_ALPHABET_PICTURE = "Alaphbet16";
        private const string IMAGE_KANA_PICTURE = "Kana16";
        private const string IMAGE_BIT_BUTTON = "BitButtonImage";
        private const string IMAGE_WORD_BUTTON = "WordButtonImage";
        private const string IMAGE_GOTOSCREEN_BUTTON = "GotoScreenImage";
        private const string IMAGE_PRINT_BUTTON = "PrintImage";
        private const string IMAGE_KEY_BUTTON = "KeyImage";
        private const string IMAGE_MULTI_BUTTON = "MultiImage";
        private const string IMAGE_KEYPAD = "KeyPadImage";
        private const string IMAGE_SELECTORSWITCH = "SelectorSwitchImage";
        private const string IMAGE_POTENTIOMETER = "PotentiometerImage";
        private const string IMAGE_PILOT_LAMP = "PilotLampImage";
        private const string IMAGE_MULTI_LAMP = "MultiStateLampImage";
        private const string IMAGE_NUMERICAL_INPUT = "NumericInputImage";
        private const string IMAGE_CHARACTER_INPUT = "CharacterInputImage";
        private const string IMAGE_MESSAGE_DISPLAY = "MessageDisplayImage";
        private const string IMAGE_MESSAGESWITCH_DISPLAY = "MessageSwitchDisplayImage";
        private const string IMAGE_ALARMLIST_DISPLAY = "AlarmListDisplayImage";
        private const string IMAGE_ALARMLOG_DISPLAY = "AlramLogDisplayImage";
        private const string IMAGE_DATALOG_DISPLAY = "DataLogImage";
        private const string IMAGE_NUMERICAL_DISPLAY = "NumericalDisplayImage";
        private const string IMAGE_CALENDAR = "CalendarImage";
        private const string IMAGE_BARCHART = "BarChartImage";
        private const string IMAGE_LINECHART = "LineChartImage";
        private const string IMAGE_PIECHART = "PieChartImage";
        private const string IMAGE_METER = "MeterImage";
        private const string IMAGE_VIDEO_DISPLAY = "VideoDisplayImage";
        private const string IMAGE_HORIZONTAL = "Horizontal16";
        private const string IMAGE_VERTICAL = "Vertical16";
        private const string IMAGE_STANDARD_NUMERICALDISPLAY = "NumericalDisplay16";
        private const string IMAGE_STANDARD_NUMERICALINPUT = "Input16";
        private const string IMAGE_STANDARD_DISPLAY = "Display16";
        private const string IMAGE_STANDARD_METER = "Meter16";
        private const string IMAGE_QRCODE_DISPLAY = "QRCodeDisplay16";
        #endregion
        #region Initial Declarations

        private List<LibTreeNodeCollection> libTreeNodeList; 
        /// <summary>
        /// Starts black; ListViewBackColor returns this stored value and pushes it to both library
        /// surfaces when set.
        /// </summary>
        private Color backColor = Color.Black;
        /// <summary>
        /// Starts at -1 cast to the enum rather than the enum default of 0, so it differs from
        /// whichever member has the value 0.
        /// </summary>
        private eEntityType currentType = (eEntityType)(-1);
        /// <summary>
        /// Backing field for Default; it holds the only instance made through the private
        /// constructor.
        /// </summary>
        private static PartLibraryManager instance;


        #endregion

        /// <summary>
        /// ItemDrag reads the entity type and appearance style data from here, so it must be set
        /// before a drag starts; if it is null the drag throws, and the error is only logged.
        /// </summary>
        private ViewBrowserCDC viewBrowserCDC = null;

        /// <summary>
        /// Chooses between the two branches of ItemDrag: true sends picture file paths and a
        /// picture image type, false sends a symbol representation ID.
        /// </summary>
        private bool isPictureRepSelected = false;

        /// <summary>
        /// The first read runs the private constructor, which reads MainForm.Instance and writes
        /// captions into its part library control, so the first access must come after the main
        /// form exists. There is no locking around the null check.
        /// </summary>
        public static PartLibraryManager Default
        {
            get
            {
                if (instance == null)
                    instance = new PartLibraryManager();
                return instance;
            }
        }

        #region P Inovke
        /// <summary>
        /// Win32 SendMessage from user32.dll, exposed as public static so any code can post a raw
        /// window message through it.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        public static extern IntPtr SendMessage(IntPtr hWnd, UInt32 Msg, IntPtr wParam, IntPtr lParam);
        #endregion

        private ResourceManager resourceManager;

        private Dictionary<eEntityType, string> supporttedPartDic;

        private Dictionary<eEntityType, List<string>> standardStyle;

        /// <summary>
        /// Keyed by a list view item's ImageIndex; ItemDrag casts the value for that index to
        /// Bitmap to read its size, so every stored image must be a Bitmap.
        /// </summary>
        private Dictionary<int, Image> imagePathDictionary;

        private bool isNeedToRedrawListview = false;

        private string currentStyleName;

        private bool isStateON = false;

        /// <summary>
        /// Standard library list view; the drag, focus and back colour code reads its items and
        /// selection.
        /// </summary>
        private ListViewExScrollable standardLibraryScreen;

        /// <summary>
        /// Only the public string constructor creates this panel, so on the instance from Default
        /// it stays null until assigned elsewhere, which is why the back colour setter checks it.
        /// </summary>
        private DrawingPanel customLibraryScreen;

        private Rectangle libScreenRect = Rectangle.Empty;

        public MainForm mainForm;
        #region Properties
        /// <summary>
        /// The setter stores the colour, then updates each surface that exists. Item text on the
        /// standard list follows the brightness of the active screen's own back colour, not the
        /// value just set. The custom panel's name text follows the new colour. Example: setting
        /// Color.White while the active screen is black gives white list text but WindowText on the
        /// panel.
        /// </summary>
        public Color ListViewBackColor
        {
            get { return backColor; }
            set
            {
                backColor = value;
                if (standardLibraryScreen != null)
                {
                    standardLibraryScreen.BackColor = backColor;
                    foreach (ListViewItem item in standardLibraryScreen.Items)
                    {
                        // GetBrightness returns 0 to 1; any value under 0.5 counts as dark. With
                        // no active screen, items fall back to WindowText.
                        if (WNVManager.Default.ActiveScreen != null
                            && WNVManager.Default.ActiveScreen.GetComponent().BackColor.GetBrightness() < 0.5)
                        {
                            item.ForeColor = Color.White;
                        }
                        else
                        {
                            item.ForeColor = SystemColors.WindowText;
                        } 
                    }
                }
                if (customLibraryScreen != null)
                {
                    customLibraryScreen.FillBrush.Color = backColor;
                    // Color.Black has brightness 0 and gets white text; Color.White has brightness
                    // 1 and gets WindowText.
                    if (backColor.GetBrightness() < 0.5)
                    {
                        customLibraryScreen.ObjNameTextColor = Color.White;
                    }
                    else
                    {
                        customLibraryScreen.ObjNameTextColor = SystemColors.WindowText;
                    } 
                }
                // The panel, once made, is redrawn only while the standard or sample library is
                // shown (a project opened after the start's new project was cancelled has none yet).
                if (customLibraryScreen != null && (currentLibState == PartLibState.STANDARD || currentLibState == PartLibState.SAMPLE))
                {
                    // On an instance from the string constructor, currentLibState is CUSTOM, so
                    // this redraw is skipped there.
                    customLibraryScreen.ReDrawActiveScreen(true, false, null);
                }
            }
        }
       
        public DrawingPanel CustomLibScreen
        {
            get { return customLibraryScreen; }
        }

        public Rectangle LibScreenRect
        {
            get { return libScreenRect; }
        }

        /// <summary>
        /// Reads the main form's control directly; mainForm is assigned only in the parameterless
        /// constructor, so this throws on an instance made with a library name.
        /// </summary>
        public bool IsPartLibraryVisible
        {
            get { return (mainForm.wnvPartLibrary1.Visible); }
        }

        public PartLibState CurrentLibState
        {
            get { return currentLibState; }
        }

        public PictureBrowserCDC PartLibPicturBrowser
        {
            get { return partLibPicturBrowser; }
            set { partLibPicturBrowser = value; }
        }

        public SortedDictionary<int, PictureCDC> PictureDataPool
        {
            get { return pictureDataPool; }
            set { pictureDataPool = value; }
        }

        public List<int> UsedTextIDLst
        {
            get { return usedTextIDLst; }
        }

        public MessageBrowserCDC PartLibMessageBrowser
        {
            get { return partLibMessageBrowser; }
            set { partLibMessageBrowser = value; }
        }

        public SortedList<int, WindLDR.ScriptManager.Interfaces.IScript> PartLibScriptPool
        {
            get { return partLibScriptPool; }
            set { partLibScriptPool = value; }
        }

        /// <summary>
        /// The setter only stores the flag. A DrawScreen built earlier keeps the value it copied
        /// when it was created.
        /// </summary>
        public bool IsReadOnlyMode
        {
            get { return isReadOnlyMode; }
            set
            {
                isReadOnlyMode = value;
            }
        }

        public List<string> CustomLibNameList
        {
            get { return customLibNameList; }
        }

        public string CurrentLibName
        {
            get { return currentLibName; }
        }
        #endregion
        #region Variables
        /// <summary>
        /// Set only by the string constructor in the code here; the instance from Default keeps the
        /// empty string.
        /// </summary>
        private string currentLibName = string.Empty;

        /// <summary>
        /// Built as the temp folder path, a directory separator, then "Library"; for example a temp
        /// path T gives T\Library.
        /// </summary>
        private string partLibraryPath = string.Empty;

        private string sampleLibraryPath = string.Empty;

        /// <summary>
        /// Software version string computed at construction and not refreshed afterwards.
        /// </summary>
        private string nvVersionInLibFormat = string.Empty;

        //keeps track of currently selected/viewd items.
        private PartLibState currentLibState;

        //keeps track of LastSelected items.
        private PartLibState lastSelectedLibState;

        /// <summary>
        /// Starts at 1.0.
        /// </summary>
        private float zoom = 1.0f;

        private string defaultStandardLibName = string.Empty;

        private List<string> customLibNameList;

        private List<string> sampleLibNameList;

        private string oldScreenName = string.Empty;

        private Node currentSelectedNode = null;

        /// <summary>
        /// Created once per instance along with the button item below, whichever constructor runs.
        /// </summary>
        private ContextMenuBar contextMenuBar = new ContextMenuBar();

        private ButtonItem screenMainMenu = new ButtonItem();

        #region custom library
        private PictureBrowserCDC partLibPicturBrowser = null;

        private SortedDictionary<int, PictureCDC> pictureDataPool;

        private MessageBrowserCDC partLibMessageBrowser = null;

        private List<int> usedTextIDLst = null;

        private SortedList<int, WindLDR.ScriptManager.Interfaces.IScript> partLibScriptPool;

        private FocusState currentFocus;
        #endregion
        #region Fonts
        private bool isWindowsFontReplaceYes;

        public WindOINV3.PictureManager.PictureManager.DrawNMFOnScreen DrawNMFPicture;
        #endregion

        /// <summary>
        /// Becomes true only through SetReadOnlyMode, which the parameterless constructor calls, or
        /// through the IsReadOnlyMode setter.
        /// </summary>
        private bool isReadOnlyMode = false;
        private bool isTempReadOnlyMode = false;

        private string temporyFolderForReadOnly = string.Empty;

        private int imageandboderSize;

        private TextBox templateNameTextBox;

        private WindOINV3.Common.IComponent renamedComp;

        private bool canDoDelete;

        private bool canDoNew;

        private bool canDoExport;

        private bool canDoImport;

        private bool canDoRename;
        #endregion

        #region Constructors

        /// <summary>
        /// The order matters: mainForm must be assigned before InitStringForLanguage, which writes
        /// captions and tooltips into mainForm.wnvPartLibrary1, and before any handlers hooked to
        /// window events run.
        /// </summary>
        private PartLibraryManager()
        {
            mainForm = MainForm.Instance;
            SubscribeWindowEvents();
            SetReadOnlyMode();
            InitStringForLanguage();
            // Library parts and sample parts get sibling folders under the same temp folder, for
            // example T\Library and T\Sample.
            partLibraryPath = WindLDR.Serialization.LadderSerialiser.TempFolderPath + Path.DirectorySeparatorChar + "Library";
            sampleLibraryPath = WindLDR.Serialization.LadderSerialiser.TempFolderPath + Path.DirectorySeparatorChar + "Sample";
            nvVersionInLibFormat = WindOINV3.CDC.Helper.GetCurrentNV4VersionString(ConfigurationDataBase.Default.ProjectData.QuerySoftwareVersion());
            // Both name lists start empty, so CustomLibNameList is never null on the Default
            // instance.
            customLibNameList = new List<string>();
            sampleLibNameList = new List<string>();
        }

        /// <summary>
        /// Fills the static PartLibraryConstants fields from the multilingual resource manager, so
        /// every reader of those constants sees the strings loaded most recently. It then sets the
        /// menu captions and toolbar tooltips. Several open items, and both import items and both
        /// new items, share one resource key each, so they always show the same text.
        /// </summary>
        private void InitStringForLanguage()
        {
            PartLibraryConstants.TEMPLATE_DEFAULT_LIBRARY_NAME = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_PART_LIBRARY_NAME_50");
            PartLibraryConstants.TEMPLATE_DEFAULT_NAME = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_PART_LIBRARY_PART_50");
            PartLibraryConstants.PART_LIB_STANDARD = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_PART_LIBRARY_STANDARD_50");
            PartLibraryConstants.PART_LIB_CUSTOM = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_PART_LIBRARY_CUSTOM_50");
            PartLibraryConstants.PART_LIB_SAMPLE = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_PART_LIBRARY_SAMPLE_50");
            PartLibraryConstants.PART_LIB_SAMPLE_SELECTOR_SWITCH = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_PART_LIBRARY_SAMPLE_SELECTOR_SWITCH_50");
            PartLibraryConstants.PART_LIB_SAMPLE_SLIDER_SWITCH = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_PART_LIBRARY_SAMPLE_SLIDER_SWITCH_50");
            PartLibraryConstants.PART_LIB_SAMPLE_QRCODE_DISPLAY = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_PART_LIBRARY_SAMPLE_QRCODE_DISPLAY_50");

            PartLibraryConstants.PART_LIB_DFAULT_NAME = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_PART_LIBRARY_DEFAULT_50");
            PartLibraryConstants.PART_LIB_EXPORT_IMPORT_FILE_EXT = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_PART_LIBRARY_IMPORT_EXPORT_EXT_50");

            mainForm.wnvPartLibrary1.btnStandardNodeMenu.Text = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_PART_LIBRARY_CONTEXT_OPEN_50");
            mainForm.wnvPartLibrary1.contextbtnDeleteLib.Text = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_PART_LIBRARY_CONTEXT_DELETE_50");
            mainForm.wnvPartLibrary1.contextbtnExportLib.Text = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_PART_LIBRARY_CONTEXT_EXPORT_50");
            mainForm.wnvPartLibrary1.contextbtnFolderImportLib.Text = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_PART_LIBRARY_CONTEXT_IMPORT_50");
            mainForm.wnvPartLibrary1.contextbtnFolderNewLib.Text = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_PART_LIBRARY_CONTEXT_NEW_50");
            mainForm.wnvPartLibrary1.contextbtnNodeImportLib.Text = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_PART_LIBRARY_CONTEXT_IMPORT_50");
            mainForm.wnvPartLibrary1.contextbtnNodeNewLib.Text = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_PART_LIBRARY_CONTEXT_NEW_50");
            mainForm.wnvPartLibrary1.contextbtnOpenCustomLib.Text = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_PART_LIBRARY_CONTEXT_OPEN_50");
            mainForm.wnvPartLibrary1.contextbtnOpenStandardLib.Text = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_PART_LIBRARY_CONTEXT_OPEN_50");
            mainForm.wnvPartLibrary1.contextbtnOpenSampleLib.Text = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_PART_LIBRARY_CONTEXT_OPEN_50");
            mainForm.wnvPartLibrary1.contextbtnRenameLib.Text = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_PART_LIBRARY_CONTEXT_RENAME_50");
            mainForm.wnvPartLibrary1.btnContextOpen_ReadOnly.Text = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_PART_LIBRARY_CONTEXT_OPEN_50");

            mainForm.wnvPartLibrary1.btnDelete.Tooltip = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_PART_LIBRARY_TOOLTIP_DELETE_50");
            mainForm.wnvPartLibrary1.btnExport.Tooltip = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_PART_LIBRARY_TOOLTIP_EXPORT_50");
            mainForm.wnvPartLibrary1.btnImport.Tooltip = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_PART_LIBRARY_TOOLTIP_IMPORT_50");
            mainForm.wnvPartLibrary1.btnNewLib.Tooltip = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_PART_LIBRARY_TOOLTIP_NEW_50");
            mainForm.wnvPartLibrary1.btnRename.Tooltip = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_PART_LIBRARY_TOOLTIP_RENAME_50");
            mainForm.wnvPartLibrary1.btnOnOff.Tooltip = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_PART_LIBRARY_TOOLTIP_ONOFF_50");
            mainForm.wnvPartLibrary1.labelItem1.Text = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_PART_LIBRARY_NAVIGATION_50");
        }
        /// <summary>
        /// Constructor that must be called to initiate Custom library initialization.
        /// </summary>
        /// <param name="libName"></param>
        public PartLibraryManager(string libName)
        {
            // Same library folder as the parameterless constructor; no sample path is built here,
            // so sampleLibraryPath stays empty.
            partLibraryPath = WindLDR.Serialization.LadderSerialiser.TempFolderPath + Path.DirectorySeparatorChar + "Library";

            nvVersionInLibFormat = WindOINV3.CDC.Helper.GetCurrentNV4VersionString(ConfigurationDataBase.Default.ProjectData.QuerySoftwareVersion());

            #region Custom lib creation
            customLibraryScreen = new DrawingPanel();
            customLibraryScreen.IsPartLibScreenPanel = true;
            DrawScreen screenObj = new DrawScreen();

            // Nothing earlier in this constructor changes isReadOnlyMode, so this copies the
            // field's initial false.
            screenObj.IsReadOnlyMode = this.IsReadOnlyMode;

            // DrawObject is assigned before InitLibScreen is called with the panel, so the screen
            // and the panel reference each other before any setup runs.
            customLibraryScreen.DrawObject = screenObj;
            screenObj.InitLibScreen(customLibraryScreen);
            // These handlers make the drawing screen ask this manager for text colours, text,
            // longest text length, fonts and the focus order state. They also route cursor
            // changes, mouse-up into the edit screen, and save requests back here. They stay
            // attached for the screen's lifetime.
            screenObj.getTextColorCDC += new DrawScreen.GetTextColorCDC(LibScreen_GetTextColorCDC);
            screenObj.OnTextIdGetText += new DrawScreen.GetTextFromTextManager(LibScreen_GetText);
            screenObj.OnCursorChange_LibScreen += new DrawScreen.ChangeCursor_LibScreen(PartLib_PartLibToNV);
            screenObj.OnGetLongestLengthFromTextManager += new DrawScreen.GetLongestLengthFromTextManager(LibScreen_GetLongestLengthFromTextManager);
            screenObj.getShowFocusOrderState += new DrawScreen.GetShowFocusOrderState(PartLib_GetShowFocusOrderState);
            screenObj.OnMouseUp_FromPartLibIntoEditScreen += new DrawScreen.MouseUpIntoScreen(OnMouse_IntoNVScreen);
            screenObj.SaveCurrentPartLibrary += new DrawScreen.SavePartLibDelegate(SaveCurrentCustomPartLib);

            screenObj.OnDrawPartObjectGetFont += new DrawScreen.GetFontFromTextManager(GetFont);
            ((screenObj.GetComponent() as ScreenPropertyComponent)).Type = "Base Screen";
            (screenObj.GetComponent() as ScreenPropertyComponent).Title = "Library";
            SubscribeCustomScreenEvents();
            // The panel, grid, grid rectangle and screen rectangle all start at one pixel, with
            // the rectangles at 1,1.
            customLibraryScreen.Size = new System.Drawing.Size(1, 1);
            customLibraryScreen.GridSize = new System.Drawing.Size(1, 1); ;
            customLibraryScreen.GridRect = new System.Drawing.Rectangle(1, 1, 1, 1);
            customLibraryScreen.ScreenRect = new System.Drawing.Rectangle(1, 1, 1, 1);
            customLibraryScreen.Visible = true;
            customLibraryScreen.IsPartLibScreenPanel = true;
            // Marks this instance as showing a custom library, which also stops the back colour
            // setter from redrawing its panel.
            currentLibState = PartLibState.CUSTOM;

            nvVersionInLibFormat = WindOINV3.CDC.Helper.GetCurrentNV4VersionString(ConfigurationDataBase.Default.ProjectData.QuerySoftwareVersion());

            #endregion
            // Stores the requested name as is; no empty or duplicate check is made here.
            currentLibName = libName;

        }
        #endregion
        #region Set Readonly Mode

        /// <summary>
        /// Method added to set the ReadOnly mode if more than one instance of WindO-NV4 is running.
        /// </summary>
        private void SetReadOnlyMode()
        {
            // The list includes the current process, so a single running copy gives a length of 1;
            // two copies give 2 and turn read-only mode on. Any process sharing the executable
            // name counts. The flag is only ever set to true here, never cleared.
            Process[] runningProcess = Process.GetProcessesByName(Process.GetCurrentProcess().ProcessName);
            if (runningProcess.Length > 1)
            {
                isReadOnlyMode = true;
            }
        }
        #endregion
        #region Helper functions

        /// <summary>
        /// This Function will create new standard tree node.
        /// </summary>
        /// <param name="nodeName"></param>
        /// <param name="iconName"></param>
        /// <param name="expanded"></param>
        /// <returns></returns>
        private Node InitialNode(string nodeName, string iconName, bool expanded, bool editable)
        {
            // Returns null when nodeName is null or empty, so callers must check the result. The
            // icon key is set only when one is given. Nodes are always built with drag and drop
            // disabled.
            Node node = null;
            if (!string.IsNullOrEmpty(nodeName))
            {
                node = new Node(nodeName);
                node.Style = new ElementStyle();
                if (!string.IsNullOrEmpty(iconName))
                {
                    node.ImageKey = iconName;
                }
                node.Expanded = expanded;
                node.Editable = editable;
                node.DragDropEnabled = false;
            }
            return node;
        }

       
        /// <summary>
        /// KeyState is a bit set where 1 is the left button and 2 the right. Holding both (3) or
        /// only the right (2) cancels, only the left continues, and releasing every button drops.
        /// Any other value, such as left plus a modifier key bit (1 + 4 for Shift = 5), matches no
        /// branch and leaves Action as it was.
        /// </summary>
        private void StandardLibScreenListView_QueryContinueDrag(object sender, QueryContinueDragEventArgs e)
        {
            try
            {
                if (e.KeyState == 3)//left and right mouse buttons
                {
                    e.Action = DragAction.Cancel;
                }
                else if (e.KeyState == 1)//left mouse button to drag
                {
                    e.Action = DragAction.Continue;
                }
                else if (e.KeyState == 0)//nothing
                {
                    e.Action = DragAction.Drop;
                }
                else if (e.KeyState == 2)//right mouse button to cancel drag
                {
                    e.Action = DragAction.Cancel;
                }
            }
            catch (Exception exception)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exception.Message, exception.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception));
            }
        }
        /// <summary>
        /// Clears both selection and focus on every selected item when the list loses focus, so no
        /// highlight stays after the user moves elsewhere. Errors are logged, not rethrown.
        /// </summary>
        private void StandardLibScreenListView_LostFocus(object sender, EventArgs e)
        {
            try
            {
                foreach (ListViewItem item in standardLibraryScreen.SelectedItems)
                {
                    item.Selected = false;
                    item.Focused = false;
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception));
            }
        }

        /// <summary>
        /// Builds the drag payload from viewBrowserCDC and the first selected item, then starts a
        /// copy drag. DoDragDrop returns only after the drop or cancel, so the ribbon ON button
        /// update runs after the drag has ended, and only when a screen is active. Any exception is
        /// logged and the drag is abandoned.
        /// </summary>
        private void StandardLibScreenListView_ItemDrag(object sender, ItemDragEventArgs e)
        {
            try
            {
                DragDropCDC DragDropCDC = new DragDropCDC();
                DragDropCDC.EntityType = this.viewBrowserCDC.EntityType;
                DragDropCDC.EClipBoardFormat = eClipBoardFormat.STANDARD_PARTS;
                // The image type chosen here decides which fields a drop target receives: picture
                // paths and size, or a representation ID and image name.
                DragDropCDC.ImageType = isPictureRepSelected ? eImageType.E_PICTURE_IMAGE : eImageType.Symbol;

                if (isPictureRepSelected)
                {
                    PartObjectOnOffImageData imageStyleStr;
                    // Picture data is keyed by the current appearance style cast to int. If the
                    // style has no entry, the payload keeps only the entity type, format and image
                    // type.
                    if (this.viewBrowserCDC.PictureAppearnceStyleToPictureData.TryGetValue((int)this.viewBrowserCDC.CurrentAppearanceStyle, out imageStyleStr))
                    {
                        // ImageIndex points into the off path list. Example: index 2 with three
                        // paths sends the third off and on paths; with only two paths, no paths
                        // are set. The on list is read with the same index, so it must be at least
                        // as long as the off list.
                        if (imageStyleStr.m_StrListOffImagePaths.Count > standardLibraryScreen.SelectedItems[0].ImageIndex)
                        {
                            DragDropCDC.OffPicturePath = imageStyleStr.m_StrListOffImagePaths[standardLibraryScreen.SelectedItems[0].ImageIndex];
                            DragDropCDC.OnPicturePath = imageStyleStr.m_StrListOnImagePaths[standardLibraryScreen.SelectedItems[0].ImageIndex];
                            // The drag size comes from the cached bitmap at the same index, which
                            // must exist in imagePathDictionary or the lookup throws.
                            DragDropCDC.ImageSize = ((Bitmap)imagePathDictionary[standardLibraryScreen.SelectedItems[0].ImageIndex]).Size;
                            DragDropCDC.CurrentAppearanceStyle = (int)this.viewBrowserCDC.CurrentAppearanceStyle;
                        }
                    }
                }
                else
                {
                    PartObjectOnOffImageData imageStyleStr;
                    // This branch checks that an item is selected before reading SelectedItems[0],
                    // and uses the view browser's own appearance style key.
                    if ((standardLibraryScreen.SelectedItems.Count > 0)
                         && this.viewBrowserCDC.AppearenceStyleToImageData.TryGetValue(this.viewBrowserCDC.CurrentAppearanceStyleVB, out imageStyleStr))
                    {
                        if (imageStyleStr.m_StrListImageNames.Count > standardLibraryScreen.SelectedItems[0].ImageIndex)
                        {
                            // The name must be stored before UpdatePartImageIDInCDC runs, because
                            // OFFImageID is read only after that update has run for this name.
                            this.viewBrowserCDC.SelectedRepresentationName = imageStyleStr.m_StrListImageNames[standardLibraryScreen.SelectedItems[0].ImageIndex];
                            RepresentationManager.Default.UpdatePartImageIDInCDC(this.viewBrowserCDC);

                            DragDropCDC.SelRepID = (ulong)this.viewBrowserCDC.OFFImageID;
                            DragDropCDC.CurrentAppearanceStyle = this.viewBrowserCDC.CurrentAppearanceStyleVB;
                            DragDropCDC.ImageName = this.viewBrowserCDC.SelectedRepresentationName;
                        }
                    }
                }


                standardLibraryScreen.DoDragDrop(DragDropCDC, DragDropEffects.Copy);
                //Calling this to enable disable ON/OFF button in BitButton\\Lamp only.
                if (WNVManager.Default.ActiveScreen != null)
                {
                    WNVScreenEntityManager.Default.EnableDisableOnButtonONRibbone();
                }
            }
            catch (Exception exception)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exception.Message, exception.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception));
            }
        }
        #endregion

    }
}

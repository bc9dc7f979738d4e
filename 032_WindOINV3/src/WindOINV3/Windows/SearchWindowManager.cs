/*
 * Searches the open project for every place one text ID is used and lists each hit as a row in the
 * search window's result grid, then lets the user jump to a hit or open its settings. A search
 * click clears the result table and reads the ID from the input box. For each ticked check box it
 * then walks the components of every screen, every screen title, and the alarm log, data log and
 * operation log settings. The finder methods write one row into shared temp fields, and
 * AddTempSearchData copies those fields into the table, so each finder must set every field it
 * relies on before adding. Each row's numeric result order both sorts the grid and encodes where
 * the hit came from; GetTextIDLocation decodes it for the selection and double-click handlers.
 */
namespace WindOINV3.Windows
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Windows.Forms;

    /// <summary>
    /// Implements search window manager
    /// </summary>
    public class SearchWindowManager
    {
        /// <summary>
        /// Created lazily by the Default getter on first access; the constructor is private, so
        /// Default is the only way to get a manager.
        /// </summary>
        private static SearchWindowManager instance;
        /// <summary>
        /// Set in the constructor; every access to the search window's controls and the result grid
        /// goes through this form's wnvSearchWindow.
        /// </summary>
        private static WINDLDR.MainForm mainForm;
        /// <summary>
        /// Bound to the result grid as its DataSource once in the constructor. Searches and
        /// ClearSearchWindow only clear its rows and never replace the table, so the grid binding
        /// stays valid for the manager's lifetime.
        /// </summary>
        private DataTable tableSearchResult;
        /// <summary>
        /// The text ID being searched, read from the input box at the start of each search and
        /// compared against every text ID setting the finders visit.
        /// </summary>
        private ulong searchTextID;
        /// <summary>
        /// Set by SetPageNameForTextId just before a component's properties dialog opens on
        /// double-click, and readable through PageName.
        /// </summary>
        private string pageName;

        //temp string
        private string tempLocation;
        /// <summary>
        /// Together with tempLocation above, these fields hold the cell values of the next result
        /// row. Finders fill them and then call AddTempSearchData. Fields a finder does not touch
        /// keep the value of the previous row, so location and result order set once per screen or
        /// system function carry over to every hit found there.
        /// </summary>
        private string tempObject;
        private string tempName;
        private string tempSettings;
        /// <summary>
        /// Sort key of the next row; it also encodes the source screen or system function so later
        /// handlers can recover it.
        /// </summary>
        private uint tempResultOrder;
        /// <summary>
        /// Entity ID of the component behind the next row, or -1 for screen title and system
        /// function rows, which have no component.
        /// </summary>
        private int tempCompID;
        private string tempCompType;
        /// <summary>
        /// Base order of the screen currently being scanned, set by SetTextIDLocation;
        /// FindTextIDInOneParts adds 0 or 1 to it to get each component row's order.
        /// </summary>
        private uint locationOrder;

        /// <summary>
        /// Component type names the component scan looks at; any component whose type is not
        /// listed, apart from groups, is skipped. It is filled once by GetPartsWithTextID from the
        /// constructor.
        /// </summary>
        private List<string> partsWithTextID;

        #region Constants
        //Search data table name
        private const string searchTableName = "SearchResult";

        //Search data table column name
        private const string locationCol = "location";
        private const string objectCol = "objectType";
        private const string nameCol = "name";
        private const string settingsCol = "settings";
        /// <summary>
        /// Name of the column that holds the result order; the grid's default view sorts on it, and
        /// both grid handlers read it back to find the row's source.
        /// </summary>
        private const string resultOrderCol = "resultOrder";
        /// <summary>
        /// The component ID and type columns let the grid handlers ask for the exact component a
        /// row came from.
        /// </summary>
        private const string compIDCol = "compID";
        private const string compTypeCol = "compType";

        //ResultOrder values for classification
        private const uint BaseScreenObjOrder = 100000;
        /// <summary>
        /// Orders fall into bands of 100000: base screen objects, popup screen objects, screen
        /// titles and system functions. Within a band each screen gets a slot of ten starting at
        /// Number * 10. For example, a part on base screen 12 sorts as 100121 and a text on popup
        /// screen 12 as 200120.
        /// </summary>
        private const uint PopupScreenObjOrder = 200000;
        private const uint ScreenTitleOrder = 300000;

        //ResultOrder value for system functions
        private const uint SystemOrder = 400000;

        //string separator for properties
        private const string SEPARATOR = " > ";
        #endregion Constants

        #region Obj_Parts_Order

        /// <summary>
        /// Defines drawing object Order
        /// </summary>
        private enum ObjectOrder
        {
            /// <summary>
            /// Drawing = 0 and Parts = 1 equal the offsets FindTextIDInOneParts adds to a screen's
            /// slot for text components and for all other parts, so text rows sort ahead of part
            /// rows on the same screen.
            /// </summary>
            Drawing = 0,

            Parts = 1
        };
        #endregion Obj_Parts_Order

        #region System_Func_Order

        /// <summary>
        /// Defines system function order
        /// </summary>
        private enum SystemFuncOrder
        {
            //AlarmLog = 400001;
            AlarmLog = 1,

            //DataLog = 400002;
            DataLog,

            //OpLog = 400003;
            OpLog
        };
        #endregion System_Func_Order

        #region Constructor
        /// <summary>
        /// Builds the manager once. The order matters: the form must be known before any control is
        /// used, and the table must exist before it is bound. Events are wired only after the grid
        /// has its data source, and the part type list is filled before any search can run.
        /// </summary>
        private SearchWindowManager()
        {
            // Stored in a static field that every handler and finder below reads; the string
            // fields above are already filled because instance field initializers run before this
            // body.
            mainForm = WINDLDR.MainForm.Instance;

            //Language Correspondence
            WindLDR.Globals.ResourceManagement.MultiLanguage.Default.UpdateControlText(mainForm.wnvSearchWindow.contextMenuForColumnDisplay);

            // Creates the result table with its seven columns; binding the grid to it next makes
            // the grid show the table's default view, which BtnSearch_Click later sorts.
            InitializeDataTable();
            mainForm.wnvSearchWindow.searchResultGrid.DataSource = tableSearchResult;
            // Hooks the grid, search button, input box and column menu items to this manager's
            // handlers.
            SubscribeEvents();
            // Fills partsWithTextID, which FindTextIDInComponentList needs on every search; the
            // returned list is the same one stored in the field.
            GetPartsWithTextID();
        }
        #endregion

        //Common
        private bool ChkObject
        {
            // These three properties read the check boxes at the moment of each search, so the
            // user can change the scope between searches without any extra state.
            get { return mainForm.wnvSearchWindow.chkObject.Checked; }
        }

        private bool ChkScreenTitle
        {
            get { return mainForm.wnvSearchWindow.chkScreenTitle.Checked; }
        }

        private bool ChkSystem
        {
            get { return mainForm.wnvSearchWindow.chkSystem.Checked; }
        }

        /// <summary>
        /// Each of these labels is looked up once, when the singleton is created. The screen
        /// prefixes end with a space because SetTextIDLocation appends the screen number directly,
        /// giving the location cell text.
        /// </summary>
        private string BASESCREEN = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_RIBBON_BASE_SCREEN_50") + " ";

        private string POPUPSCREEN = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_RIBBON_POPUP_SCREEN_50") + " ";

        /// <summary>
        /// Used as the location prefix instead of the popup one when a popup screen's number is at
        /// or above the threshold tested in SetTextIDLocation.
        /// </summary>
        private string PASSWORDSCREEN = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_PASSWORD_INPUT_SCREEN_50") + " ";

        private string DATALOGSETTINGS = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_DATA_LOG_SETTINGS_50");

        private string ALARMLOGSETTINGS = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_ALARM_LOG_SETTING_DIALOG_50");

        private string OPERATIONLOGSETTINGS = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_OPLOG_SETTINGS_50");

        private string TEXT = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_RIBBON_TEXT_50");

        private string BITBUTTON = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_RIBBON_PARTS_BIT_BUTTON_50");

        private string WORDBUTTON = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_RIBBON_PARTS_WORD_BUTTON_50");

        private string GOTOSCREENBUTTON = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_RIBBON_PARTS_GOTO_BUTTON_50");

        private string PRINTBUTTON = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_RIBBON_PARTS_PRINT_BUTTON_50");

        private string KEYBUTTON = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_RIBBON_PARTS_KEY_BUTTON_50");

        private string MULTIBUTTON = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_RIBBON_PARTS_MULTI_BUTTON_50");

        private string SELECTORSWITCH = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_RIBBON_PARTS_SELECTOR_50");

        private string PILOTLAMP = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_RIBBON_PARTS_PILOT_LAMP_50");

        private string MULTISTATELAMP = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_RIBBON_PARTS_MULTI_LAMP_50");

        private string NUMERICALINPUT = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_RIBBON_PARTS_NUM_INPUT_50");

        private string MESSAGEDISPLAY = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_RIBBON_PARTS_MESSAGE_DISPLAY_50");

        private string MESSAGESWITCHINGDISPLAY = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_RIBBON_PARTS_MESSAGE_SWITCHING_DISPLAY_50");

        private string ALARMLISTDISPLAY = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_RIBBON_PARTS_ALARM_LIST_DISPLAY_50");

        private string ALARMLOGDISPLAY = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_RIBBON_PARTS_ALARM_LOG_DISPLAY_50");

        private string NUMERICALDISPLAY = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_RIBBON_PARTS_NUM_DISPLAY_50");

        private string BARCHART = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_RIBBON_PARTS_BAR_CHART_50");

        private string LINECHART = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_RIBBON_PARTS_LINE_CHART_50");

        //Result
        private string SCREEN = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_SEARCHDATA_OBJECT_SCREEN");

        /// <summary>
        /// The object cell of a data log row is this prefix followed by the one-based channel
        /// number. The double-click handler strips exactly CHANNELNO.Length characters to read the
        /// number back, so this text and that parse must stay in step.
        /// </summary>
        private string CHANNELNO = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_DL_CHANNEL_50") + ": ";

        private string EDITDATALABEL = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_SEARCHDATA_OBJECT_EDITDATALABEL");

        private string ALARMNO = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_NO_ALARM_50");

        //Properties

        private string INDIVIDUALSETTINGSDATALOG = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_DATA_LOG_INDIVIDUAL_SETTINGS_50");

        private string INDIVIDUALSETTINGSALARMLOG = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_ALARM_LOG_INDIVIDUAL_SETTINGS_50");

        //Common
        private string TEXTPROP = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_DRAWING_TEXT_PROPERTIES_DIALOG_TITLE_50");

        private string BITBUTTONPROP = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_BIT_BUTTON_PROPERTIES_DIALOG_TITLE_50");

        /// <summary>
        /// Trim strips outer whitespace from this dialog title before it begins a settings path;
        /// the same is done for the numerical display title below.
        /// </summary>
        private string WORDBUTTONPROP = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_WORD_BUTTON_PROPERTIES_DIALOG_TITLE_50").Trim();

        private string GOTOSCREENBUTTONPROP = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_GOTOSCREEN_BUTTON_PROPERTIES_DIALOG_TITLE_50");

        private string PRINTBUTTONPROP = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_PRINT_BUTTON_PROPERTIES_DIALOG_TITLE_50");

        private string KEYBUTTONPROP = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_KEY_BUTTON_PROPERTIES_DIALOG_TITLE_50");

        private string MULTIBUTTONPROP = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_MULTI_BUTTON_PROPERTIES_DIALOG_TITLE_50");

        private string SELECTORSWITCHPROP = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_SELECTOR_SWITCH_GENERAL_PROPERTIES_DIALOG_TITLE_50");

        private string PILOTLAMPPROP = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_PILOT_LAMP_PROPERTIES_DIALOG_TITLE_50");

        private string MULTISTATELAMPPROP = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_MULTI_STATE_LAMP_PROPERTIES_DIALOG_TITLE_50");

        private string NUMERICALINPUTPROP = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_NUMERICALINPUT_DATADISPLAY_PROPERTIES_DIALOG_TITLE_50");

        private string MESSAGEDISPLAYPROP = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_MESSAGEDISPLAY_DATADISPLAY_PROPERTIES_DIALOG_TITLE_50");

        private string MESSAGESWITCHINGDISPLAYPROP = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_MESSAGESWITCHINGDISPLAY_DATADISPLAY_PROPERTIES_DIALOG_TITLE_50");

        private string ALARMLISTDISPLAYPROP = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_ALARMLISTDISPLAY_PROPERTIES_DIALOG_TITLE_50");

        private string ALARMLOGDISPLAYPROP = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_ALRAMLOGDISPLAY_GENERAL_PROPERTIES_DIALOG_TITLE_50");

        private string NUMERICALDISPLAYPROP = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_NUMERICALDISPLAY_PROPERTIES_DIALOG_TITLE_50").Trim();

        private string BARCHARTPROP = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_BAR_CHART_PROPERTIES_DIALOG_TITLE_50");

        private string LINECHARTPROP = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_LINE_CHART_PROPERTIES_DLG_TITLE_50");

        private string SCREENPROP = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_SCREEN_PROPERTIES_TITLE_50");

        //Bit button, WORD,GotoScreen,PrintButton,Key,Multi,SelectorSwitch,PilotLamp
        private string REGISTRATION_TEXT = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_BIT_BUTTON_PROPERTIES_REGISTRATION_TEXT_PAGE_TITLE_50");

        /// <summary>
        /// OFF and ON name the two registration text states in a button or lamp settings path, one
        /// per text ID the part can hold.
        /// </summary>
        private string OFF = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_BIT_BUTTON_PROPERTIES_VIEW_PAGE_OFF_GRPBOX_CAPTION_50");

        private string ON = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_BIT_BUTTON_PROPERTIES_VIEW_PAGE_ON_GRPBOX_CAPTION_50");

        /// <summary>
        /// Most settings paths end with this label, naming the text ID field itself.
        /// </summary>
        private string TEXTID = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_TEXT_ID_2_50");

        private string GENERAL = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_BIT_BUTTON_PROPERTIES_GENERAL_TITLE_50");

        private string NOTCH = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_SELECTOR_SWITCH_PROPERTIES_GENERAL_NOTCH_GROUPBOX_50");

        //MultiStateLamp
        private string STATE = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_MULTISTATE_LAMP_PROPERTIES_STATE_TITLE_50");

        /// <summary>
        /// Label for state index 0 of a multi-state lamp; later states use STATENO with a number
        /// one lower than their index.
        /// </summary>
        private string OFF_STATE = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_MULTISTATE_LAMP_SETTINGS_STATE_FIRST_COLUMN_50");

        private string STATENO = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_MULTISTATE_LAMP_SETTINGS_STATE_COLUMN_50");

        private string SETTINGS = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_MULTISTATE_LAMP_PROPERTIES_STATE_SETTINGS_50");

        //NumericInput
        private string FORMAT = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_DATADISPLAY_PROPERTIES_FORMAT_PAGE_TITLE_50");

        //MessageSwitchingDisplay
        private string MESSAGE = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_MESSAGESWITCHINGDISPLAY_DATADISPLAY_PROPERTIES_MESSAGETAB_TITLE_50");

        private string WITHUNIT = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_COMMON_FORMATTAB_WITHUNIT_GROUPTITLE_50");

        //AlarmListDisplay
        private string LISTTAB = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_ALARMLISTDISPLAY_PROPERTIES_LIST_TITLE_50");

        private string BLOCKSETTINGS = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_BLOCK_SETTINGS_50");

        //AlarmLogDisplay
        private string OCCURRENCETIME = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_OCCURRENCE_TIME_50");

        private string MESSAGEFORALARMLOG = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_MESSAGE_50");

        private string RECOVERYTIME = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_RECOVERY_TIME_50");

        private string COMFIRMATIONTIME = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_CONFIRMATION_TIME_50");

        private string LOGTAB = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_ALARMLOGDISPLAY_PROPERTIES_LOG_TITLE_50");

        private string TITLEGROUP = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_ALRAMLOGDISPLAY_LOG_TITLEGROUP_50");

        //Pie bar chart, BarChart
        private string LABELPAGE = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_LINECHART_PROPERTIES_LABEL_PAGE_TITLE_50");

        private string SHOWLABELFORX = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_SEARCHDATA_BARCHART_SHOWXAXIS");

        private string SHOWLABELFORY = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_SEARCHDATA_BARCHART_SHOWYAXIS");

        //LineChart
        private string XAXISTAB = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_LINECHART_PROPERTIES_XAXIS_TABNAME_50");

        /// <summary>
        /// SetPageNameForTextId looks for this label, and for XAXISTAB, inside a line chart row's
        /// settings text to choose which dialog page to open.
        /// </summary>
        private string YAXISTAB = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_LINECHART_PROPERTIES_PEN_LOG_TITLE_50");

        //DataLog
        private string DATATAB = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_DATA_50");

        private string OUTPUTITEMS = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_DL_INDIVI_OUTPUT_ITMES_50");

        private string OUTPUTDATA = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_DL_INDIVI_DATASETTINGS_50");

        private string LABELTEXTID = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_SEARCHDATA_DATALOGSETTINGS_LABEL_TEXTID");

        private string CHANNELTAB = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_CHANNEL_TAB_50");

        private string DATALABELS = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_DATALABEL_50");

        //OpLog

        private string RECORDEDDATATITLE = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_SEARCHDATA_OP_TITLE_RECORDEDDATA");

        private string EVENTNAMETITLE = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_SEARCHDATA_OP_TITLE_EVENTNAME");

        private string SAMPLINGTIME = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_SAMPLINGTIME_50");

        private string USERNAME = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_USERNAME_50");

        private string OPLOGSCREENNO = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_OPLOGSCREEN_NO_50");

        private string EVENTNAME = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_EVENTNAME_50");

        private string PARTNAME = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_PARTNAME_50");

        private string OPLOGDEVICE = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_OPLOGDEVICE_50");

        private string CHANGEDTO = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_CHANGED_50");

        private string EVENTPOWERON = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_EVENTPOWERON_50");

        private string SWITCHBASESCR = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_EVENTSWITCHBASESCR_50");

        private string CHANGEUERS = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_EVENTCHANGEUER_50");

        private string CHANGEOPMODES = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_EVENTCHANGEOPMODES_50");

        private string PRESSBUTTONS = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_EVENTPRESSBUTTONS_50");

        private string WRITETODEVICE = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_EVENTWRITETODEVICE_50");

        //message for notfound
        private string notFoundMessage = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_SEARCH_MESSAGE1");

        /// <summary>
        /// get singleton instance of this manager
        /// </summary>
        public static SearchWindowManager Default
        {
            // Creates the manager on first access and returns the same instance afterwards, so the
            // constructor's event wiring happens only once.
            get
            {
                if (instance == null)
                {
                    instance = new SearchWindowManager();
                }
                return instance;
            }
        }

        /// <summary>
        /// Gets or sets pageName
        /// </summary>
        public string PageName
        {
            // Plain accessor for pageName; it holds whatever SetPageNameForTextId last stored,
            // which is an empty string for parts with no specific page.
            get { return pageName; }
            set { pageName = value; }
        }

        /// <summary>
        /// initialize data table where the search results are stored
        /// </summary>
        private void InitializeDataTable()
        {

            // The column order here must match the order of values AddTempSearchData passes to
            // Rows.Add, because rows are added by position, not by column name.
            tableSearchResult = new DataTable(searchTableName);
            tableSearchResult.Columns.Add(new DataColumn(locationCol, typeof(string)));
            tableSearchResult.Columns.Add(new DataColumn(objectCol, typeof(string)));
            tableSearchResult.Columns.Add(new DataColumn(nameCol, typeof(string)));
            tableSearchResult.Columns.Add(new DataColumn(settingsCol, typeof(string)));
            // The result order is stored as uint; the grid handlers read it back with
            // Convert.ToInt32, which holds because every order stays under 500000.
            tableSearchResult.Columns.Add(new DataColumn(resultOrderCol, typeof(uint)));
            tableSearchResult.Columns.Add(new DataColumn(compIDCol, typeof(int)));
            tableSearchResult.Columns.Add(new DataColumn(compTypeCol, typeof(string)));
        }

        #region Even_Subscribers

        /// <summary>
        /// subscribe to various events from the search window
        /// </summary>
        private void SubscribeEvents()
        {
            //event for showning the corresponding object/drawing when the search result is selected
            mainForm.wnvSearchWindow.searchResultGrid.SelectionChanged += SearchResultGrid_SelectionChanged;
            // CellClick re-runs the selection handler, so clicking the row that is already
            // selected shows its object again even though that click changes no selection.
            mainForm.wnvSearchWindow.searchResultGrid.CellClick += new DataGridViewCellEventHandler(SearchResultGrid_CellClick);

            //event for showing the properties of the corresponding object/drawing
            mainForm.wnvSearchWindow.searchResultGrid.CellMouseDoubleClick += new DataGridViewCellMouseEventHandler(SearchResultGrid_CellMouseDoubleClick);

            //event for finding the text id in current project
            mainForm.wnvSearchWindow.btnSearch.Click += BtnSearch_Click;

            //events for changing the search window result column visibility when the checkbox is on/off from the context menu 
            mainForm.wnvSearchWindow.locationToolStripMenuItem.CheckedChanged += LocationToolStripMenuItem_CheckedChanged;
            mainForm.wnvSearchWindow.objectToolStripMenuItem.CheckedChanged += ObjectToolStripMenuItem_CheckedChanged;
            mainForm.wnvSearchWindow.nameToolStripMenuItem.CheckedChanged += NameToolStripMenuItem_CheckedChanged;
            mainForm.wnvSearchWindow.settingsToolStripMenuItem.CheckedChanged += SettingsToolStripMenuItem_CheckedChanged;

            //search by pressing Enter key
            mainForm.wnvSearchWindow.inputTextID.KeyDown += InputTextID_KeyDown;
        }

        /// <summary>
        /// Lets Enter in the ID box start a search. It passes null sender and args, which is
        /// harmless because BtnSearch_Click uses neither.
        /// </summary>
        private void InputTextID_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Any other key is left to the input box's normal handling.
                if (e.KeyCode == Keys.Enter)
                {
                    BtnSearch_Click(null, null);
                }
            }
            catch (Exception ex)
            {
                // Errors here, as in every handler below, are logged through the error log handler
                // instead of being thrown into the WinForms event loop.
                TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Developer), null);
            }

        }

        /// <summary>
        /// Changes the visibility of the "Location" column
        /// </summary>
        private void LocationToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // The menu item is the sender, so its Checked state is copied directly onto the
                // matching grid column; the three handlers below do the same for their columns.
                mainForm.wnvSearchWindow.ColumnLocation.Visible = ((ToolStripMenuItem)sender).Checked;
            }
            catch (Exception ex)
            {
                TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Developer), null);
            }
        }

        /// <summary>
        /// Changes the isibility of the "Object" column
        /// </summary>
        private void ObjectToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                mainForm.wnvSearchWindow.ColumnObject.Visible = ((ToolStripMenuItem)sender).Checked;
            }
            catch (Exception ex)
            {
                TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Developer), null);
            }
        }

        /// <summary>
        /// Changes the isibility of the "Name" column
        /// </summary>
        private void NameToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                mainForm.wnvSearchWindow.ColumnName.Visible = ((ToolStripMenuItem)sender).Checked;
            }
            catch (Exception ex)
            {
                TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Developer), null);
            }
        }

        /// <summary>
        /// Changes the isibility of the "Settings" column
        /// </summary>
        private void SettingsToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                mainForm.wnvSearchWindow.ColumnSettings.Visible = ((ToolStripMenuItem)sender).Checked;
            }
            catch (Exception ex)
            {
                TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Developer), null);
            }
        }

        #endregion Even_Subscribers

        #region BtnSearch_Click 

        /// <summary>
        /// Event handler for search button
        /// </summary>
        private void BtnSearch_Click(object sender, EventArgs e)
        {
            // Runs a full search. Failures anywhere inside are caught and logged; rows added
            // before the failure stay in the table, and the count label is not updated for that
            // run.
            try
            {
                //clear previous search data
                tableSearchResult.Clear();

                // The input box value is converted to ulong once; every finder compares against
                // this stored copy.
                searchTextID = (ulong)mainForm.wnvSearchWindow.inputTextID.Value;

                WindOINV3.Data.DataObjects.Screen.ScreenPropertyComponent scrProp;
                // The same screen list feeds both the object pass and the title pass.
                var screenList = WNVScreenEntityManager.Default.ScreenList.List;

                #region Drawing Objects

                // Object pass: for each non-null screen with at least one component,
                // SetTextIDLocation first sets the location text and slot order, then
                // FindTextIDInComponentList scans the components. The location must be set first
                // because every row found on that screen reuses those fields.
                if (ChkObject)
                {
                    foreach (WindOINV3.Drawing.DrawScreen screen in screenList)
                    {
                        if (screen != null)
                        {
                            // The screen's component is read as a screen property component; its
                            // Type and Number drive the location text and order.
                            scrProp = screen.GetComponent() as WindOINV3.Data.DataObjects.Screen.ScreenPropertyComponent;

                            //not including blue temp objs
                            if (scrProp.ComponentList.Count > 0)
                            {
                                //get location
                                SetTextIDLocation(scrProp, WindOINV3.CDC.SearchTextIDLocation.BaseScreen);
                                //find text id
                                FindTextIDInComponentList(scrProp.ComponentList);
                            }
                        }
                    }
                }
                #endregion Drawing Objects

                #region Screen Title

                // Title pass: each non-null screen's title is checked even when the screen has no
                // components, since the title is a property of the screen itself.
                if (ChkScreenTitle)
                {
                    foreach (WindOINV3.Drawing.DrawScreen screen in screenList)
                    {
                        if (screen != null)
                        {
                            // FindTextIDInScreenTitle sets its own location, order and component
                            // fields, so this pass does not depend on anything the object pass
                            // left behind.
                            scrProp = screen.GetComponent() as WindOINV3.Data.DataObjects.Screen.ScreenPropertyComponent;
                            FindTextIDInScreenTitle(scrProp);
                        }
                    }
                }
                #endregion Screen Title

                #region System Function

                if (ChkSystem)
                {
                    // System rows have no component behind them, and the three system finders
                    // never set these two fields, so they are reset here to keep component values
                    // from an earlier row out of system rows.
                    tempCompID = -1;
                    tempCompType = string.Empty;

                    // Each system finder sets its own result order and location, so this call
                    // order affects only the order rows are added, not how they sort.
                    FindTextIDInAlarmLogSettings();
                    FindTextIDInDataLogSettings();
                    FindTextIDInOperationLogSettings();
                }
                #endregion

                //sorting in ascending order according to TextID Location order.
                tableSearchResult.DefaultView.Sort = resultOrderCol;

                // Shows the number of rows found in all passes, formatted into the localized count
                // message.
                mainForm.wnvSearchWindow.lblSearchCount.Text = string.Format(WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_SEARCH_SEARCH_RESULT_COUNT"), tableSearchResult.Rows.Count);

                //to check visibility
                if (!mainForm.wnvSearchWindow.lblSearchCount.Visible)
                {
                    // The label is hidden by ClearSearchWindow and shown again after the first
                    // search that follows.
                    mainForm.wnvSearchWindow.lblSearchCount.Visible = true;
                }
            }
            catch (Exception ex)
            {
                TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Developer), null);
            }
        }
        #endregion BtnSearch_Click

        #region GetPartsWithTextID
        /// <summary>
        /// To search TextID settings in the entities we will hold the name of the component type in this list
        /// </summary>
        private List<string> GetPartsWithTextID()
        {
            // A fresh list is built on each call, so calling this again does not create duplicate
            // entries.
            partsWithTextID = new List<string>();
            partsWithTextID.Add("TEXTCOMPONENT");
            partsWithTextID.Add("BITBUTTON");
            partsWithTextID.Add("WORDBUTTON");
            partsWithTextID.Add("GOTOSCREENBUTTON");
            partsWithTextID.Add("PRINTBUTTON");
            partsWithTextID.Add("KEYBUTTON");
            partsWithTextID.Add("MULTIBUTTON");
            partsWithTextID.Add("SELECTORSWITCH");
            partsWithTextID.Add("PILOTLAMP");
            partsWithTextID.Add("MULTISTATELAMP");
            partsWithTextID.Add("NUMERICALINPUT");
            partsWithTextID.Add("MESSAGEDISPLAY");
            partsWithTextID.Add("MESSAGESWITCHINGDISPLAY");
            partsWithTextID.Add("ALARMLISTDISPLAY");
            partsWithTextID.Add("ALARMLOGDISPLAY");
            partsWithTextID.Add("NUMERICALDISPLAY");
            partsWithTextID.Add("BARCHART");
            partsWithTextID.Add("LINECHART");

            // The constructor ignores this return value and relies on the field.
            return partsWithTextID;
        }
        #endregion GetPartsWithTextID

        #region SetTextIDLocation

        /// <summary>
        /// Sets TextID location, and Search order for the object/drawing
        /// </summary>
        /// <param name="screen">screen whose location is being set</param>
        /// <param name="location">Location of the object/drawing</param>
        private void SetTextIDLocation(WindOINV3.Data.DataObjects.Screen.ScreenPropertyComponent screen, WindOINV3.CDC.SearchTextIDLocation location)
        {
            // Object locations: base screens take the base band and popup screens the popup band,
            // both at slot Number * 10. For example, base screen 7 gives order 100070 and a
            // location of BASESCREEN followed by 7.
            if (location == WindOINV3.CDC.SearchTextIDLocation.BaseScreen)
            {
                if (screen.Type == "Base Screen")
                {
                    locationOrder = BaseScreenObjOrder + (uint)(screen.Number * 10);
                    tempLocation = BASESCREEN + screen.Number.ToString();
                }
                else if (screen.Type == "Popup Screen")
                {
                    locationOrder = PopupScreenObjOrder + (uint)(screen.Number * 10);
                    // The threshold changes only the location label; the order stays in the popup
                    // band, so these screens still decode as popup screens.
                    if (screen.Number >= 3026)
                    {
                        tempLocation = PASSWORDSCREEN + screen.Number.ToString();
                    }
                    else
                    {
                        tempLocation = POPUPSCREEN + screen.Number.ToString();
                    }

                }
            }
            else if (location == WindOINV3.CDC.SearchTextIDLocation.ScreenTitle)
            {
                // Title rows all use the title band. A popup title stays at offset 0 of its slot
                // while a base title gets offset 1: popup 5 gives 300050 and base 5 gives 300051.
                locationOrder = ScreenTitleOrder + (uint)(screen.Number * 10);
                if (screen.Type == "Base Screen")
                {
                    // Base screen titles take offset 1 in the slot, so GetTextIDLocation can tell
                    // them apart from popup screen titles with the same number.
                    locationOrder += 1;
                    tempLocation = BASESCREEN + screen.Number.ToString();
                }
                else if (screen.Number >= 3026)
                {
                    tempLocation = PASSWORDSCREEN + screen.Number.ToString();
                }
                else
                {
                    tempLocation = POPUPSCREEN + screen.Number.ToString();
                }
            }
        }

        #endregion SetTextIDLocation

        #region FindTextIDInScreenTitle
        /// <summary>
        /// Finds TextID in screen title
        /// </summary>
        private void FindTextIDInScreenTitle(WindOINV3.Data.DataObjects.Screen.ScreenPropertyComponent screen)
        {
            // A title is searched only when the screen uses the text manager, so a screen whose
            // TextID field matches but has that option off gives no row.
            if (screen.UseTextManager)
            {
                if (screen.TextID == (long)searchTextID)
                {
                    // Sets the location text and the title-band order for this screen before the
                    // row values are filled in.
                    SetTextIDLocation(screen, WindOINV3.CDC.SearchTextIDLocation.ScreenTitle);

                    // The row order is exactly the title-band value, so GetTextIDLocation can
                    // recover the screen type from its last digit.
                    tempResultOrder = locationOrder;
                    tempObject = SCREEN;
                    tempName = string.Empty;
                    tempSettings = SCREENPROP + SEPARATOR + GENERAL + SEPARATOR + TEXTID;
                    // Title rows have no component, so the component fields are cleared here for
                    // this row.
                    tempCompID = -1;
                    tempCompType = string.Empty;

                    AddTempSearchData();
                }
            }
        }
        #endregion FindTextIDInScreenTitle

        #region FindTextIDInComponentList

        /// <summary>
        /// loops through the component list and finds the text id for each of the objects
        /// </summary>
        /// <param name="components">list of components to loop through</param>
        private void FindTextIDInComponentList(List<WindOINV3.Common.IComponent> components)
        {
            //loop through each of the components
            foreach (WindOINV3.Common.IComponent component in components)
            {
                // Walks one component list. Ordinary groups are opened and searched recursively,
                // so parts nested at any depth are found. A group marked as a selector switch is
                // treated as one part and is not opened.
                if (component.ComponentType == "GROUP")
                {
                    WindOINV3.Data.DataObjects.ShapeComponents.GroupComponent grp = component as WindOINV3.Data.DataObjects.ShapeComponents.GroupComponent;
                    // Only selector switch groups are handed whole to FindTextIDInOneParts; that
                    // method's GROUP case then reads the switch data from the group's first child.
                    if (grp.SpecialGroupComponentType != "SELECTORSWITCH")
                    {
                        FindTextIDInComponentList(grp.ComponentList);
                    }
                    else
                    {
                        // SELECTORSWITCH is in partsWithTextID, so this test passes for every
                        // selector switch group.
                        if (partsWithTextID.Contains(grp.SpecialGroupComponentType))
                        {
                            FindTextIDInOneParts(component);
                        }
                    }
                }
                else
                {
                    // Any non-group component whose type is not listed is skipped.
                    if (partsWithTextID.Contains(component.ComponentType))
                    {
                        FindTextIDInOneParts(component);
                    }
                }
            }
        }
        #endregion FindTextIDInComponentList

        #region FindTextIDInSystem

        /// <summary>
        /// Finds TextID in system functions
        /// </summary>
        private void FindTextIDInAlarmLogSettings()
        {
            // Alarm log channels always get order 400001 and are scanned without checking whether
            // any text option is turned on.
            tempResultOrder = SystemOrder + (uint)SystemFuncOrder.AlarmLog;

            tempLocation = ALARMLOGSETTINGS;
            tempName = INDIVIDUALSETTINGSALARMLOG;

            // Each channel in the array is compared, and a matching channel adds one row.
            for (int i = 0; i < WNVManager.Default.alarmlogSettingsCDC.AlarmLogChannelArray.Count; i++)
            {
                // The alarm number is a block of 16 counted from 1, plus the position inside that
                // block counted from 0. For example, index 17 gives block 2 and position 1, shown
                // as 2-1, and index 0 gives 1-0.
                int hundredUnit = ((i / 16) + 1);
                int position = i - (i / 16) * 16;

                if (WNVManager.Default.alarmlogSettingsCDC.AlarmLogChannelArray[i].TextID == (long)searchTextID)
                {
                    string alarmNo = hundredUnit + "-" + position;
                    tempObject = ALARMNO + ": " + alarmNo;

                    // Every alarm log hit shares this settings path; the alarm number in the
                    // object cell tells them apart.
                    tempSettings = CHANNELTAB + SEPARATOR + SETTINGS + SEPARATOR + TEXTID;

                    AddTempSearchData();
                }
            }
        }

        private void FindTextIDInDataLogSettings()
        {

            // Data log rows get order 400002; the double-click handler uses that value to open the
            // data log dialog.
            tempResultOrder = SystemOrder + (uint)SystemFuncOrder.DataLog;

            tempLocation = DATALOGSETTINGS;
            tempName = INDIVIDUALSETTINGSDATALOG;

            // Channels are numbered from 1 in the result; index 0 is shown as channel 1.
            int totalChannel = WNVManager.Default.ChannelDataSettingsCDC.ChannelDataArray.Count;
            for (int i = 0; i < totalChannel; i++)
            {
                WindOINV3.CDC.ChannelDataCDC tempChCDC = WNVManager.Default.ChannelDataSettingsCDC.ChannelDataArray[i];
                // Channels without the text manager option are skipped entirely, including their
                // title and advanced settings.
                if (tempChCDC.UseTextManager == WindOINV3.CDC.eCheckState.E_CHECKED)
                {

                    // Set before the checks so both the title row and any advanced-setting rows of
                    // this channel carry the same channel label.
                    tempObject = CHANNELNO + (i + 1).ToString();

                    // A channel can add several rows: one for its title label and one for each
                    // advanced setting whose ID matches.
                    if (tempChCDC.TitleTextID == searchTextID)
                    {
                        tempSettings = DATATAB + SEPARATOR + OUTPUTITEMS + SEPARATOR + LABELTEXTID;
                        AddTempSearchData();
                    }

                    for (int j = 0; j < tempChCDC.AdvancedChannelSettingArray.Count; j++)
                    {
                        if (tempChCDC.AdvancedChannelSettingArray[j].TextID == searchTextID)
                        {
                            // Advanced settings are listed from 1 in the path, so index 0 appears
                            // as 1.
                            tempSettings = DATATAB + SEPARATOR + OUTPUTDATA + SEPARATOR + (j + 1).ToString() + SEPARATOR + TEXTID;
                            AddTempSearchData();
                        }
                    }
                }
            }
        }

        private void FindTextIDInOperationLogSettings()
        {
            // Operation log text IDs are searched only when operation logging is enabled;
            // otherwise no row is added and none of the temp fields are changed.
            if (WNVManager.Default.operationLogDataCDC.EnableOperationLogSettings == WindOINV3.CDC.eCheckState.E_CHECKED)
            {
                // All operation log rows share order 400003, location, object and name; only the
                // settings path differs between hits.
                tempResultOrder = SystemOrder + (uint)SystemFuncOrder.OpLog;

                tempLocation = OPERATIONLOGSETTINGS;
                tempObject = EDITDATALABEL;
                tempName = DATALABELS;

                WindOINV3.CDC.TextSettingCDC textSettingCDC = WNVManager.Default.operationLogDataCDC.TextSettingCDC;
                // The seven recorded-data title IDs are checked only when the text browser is used
                // for titles. Each matching field adds its own row, so one ID used in several
                // fields gives several rows.
                if (textSettingCDC.UseTextBrowserForTitle == WindOINV3.CDC.eCheckState.E_CHECKED)
                {
                    if (textSettingCDC.TextIDSamplingTime == (long)searchTextID)
                    {
                        tempSettings = RECORDEDDATATITLE + SEPARATOR + SAMPLINGTIME + SEPARATOR + TEXTID;
                        AddTempSearchData();
                    }

                    if (textSettingCDC.TextIDUser == (long)searchTextID)
                    {
                        tempSettings = RECORDEDDATATITLE + SEPARATOR + USERNAME + SEPARATOR + TEXTID;
                        AddTempSearchData();
                    }

                    if (textSettingCDC.TextIDScreenNo == (long)searchTextID)
                    {
                        tempSettings = RECORDEDDATATITLE + SEPARATOR + OPLOGSCREENNO + SEPARATOR + TEXTID;
                        AddTempSearchData();
                    }

                    if (textSettingCDC.TextIDEventName == (long)searchTextID)
                    {
                        tempSettings = RECORDEDDATATITLE + SEPARATOR + EVENTNAME + SEPARATOR + TEXTID;
                        AddTempSearchData();
                    }

                    if (textSettingCDC.TextIDPartname == (long)searchTextID)
                    {
                        tempSettings = RECORDEDDATATITLE + SEPARATOR + PARTNAME + SEPARATOR + TEXTID;
                        AddTempSearchData();
                    }

                    if (textSettingCDC.TextIDDevice == (long)searchTextID)
                    {
                        tempSettings = RECORDEDDATATITLE + SEPARATOR + OPLOGDEVICE + SEPARATOR + TEXTID;
                        AddTempSearchData();
                    }

                    if (textSettingCDC.TextIDChangedTo == (long)searchTextID)
                    {
                        tempSettings = RECORDEDDATATITLE + SEPARATOR + CHANGEDTO + SEPARATOR + TEXTID;
                        AddTempSearchData();
                    }
                }

                // The six event name IDs are checked independently of the title option, under
                // their own text browser option.
                if (textSettingCDC.UseTextBrowserForEventName == WindOINV3.CDC.eCheckState.E_CHECKED)
                {
                    if (textSettingCDC.TextIDPowerON == (long)searchTextID)
                    {
                        tempSettings = EVENTNAMETITLE + SEPARATOR + EVENTPOWERON + SEPARATOR + TEXTID;
                        AddTempSearchData();
                    }
                    if (textSettingCDC.TextIDSwitchBaseScreen == (long)searchTextID)
                    {
                        tempSettings = EVENTNAMETITLE + SEPARATOR + SWITCHBASESCR + SEPARATOR + TEXTID;
                        AddTempSearchData();
                    }
                    if (textSettingCDC.TextIDChangeUsers == (long)searchTextID)
                    {
                        tempSettings = EVENTNAMETITLE + SEPARATOR + CHANGEUERS + SEPARATOR + TEXTID;
                        AddTempSearchData();
                    }
                    if (textSettingCDC.TextIDChangeOperationMode == (long)searchTextID)
                    {
                        tempSettings = EVENTNAMETITLE + SEPARATOR + CHANGEOPMODES + SEPARATOR + TEXTID;
                        AddTempSearchData();
                    }
                    if (textSettingCDC.TextIDPressButtons == (long)searchTextID)
                    {
                        tempSettings = EVENTNAMETITLE + SEPARATOR + PRESSBUTTONS + SEPARATOR + TEXTID;
                        AddTempSearchData();
                    }
                    if (textSettingCDC.TextIDWriteToAnyDevice == (long)searchTextID)
                    {
                        tempSettings = EVENTNAMETITLE + SEPARATOR + WRITETODEVICE + SEPARATOR + TEXTID;
                        AddTempSearchData();
                    }
                }
            }
        }


        #endregion FindTextIDInSystem

        #region Add_RowData
        /// <summary>
        /// Add TempSearch data to searchResult table
        /// </summary>
        private void AddTempSearchData()
        {
            // Copies the temp fields into a new row in column order. Nothing here resets them, so
            // the next row starts from these same values unless a finder overwrites them.
            tableSearchResult.Rows.Add(new object[] { tempLocation, tempObject, tempName, tempSettings, tempResultOrder, tempCompID, tempCompType });
        }
        #endregion Add_RowData

        #region FindTextIDInParts

        /// <summary>
        /// To Find TextID if the source is from Text box
        /// </summary>
        private void FindTextIDInText(WindOINV3.Data.DataObjects.ShapeComponents.TextComponent textComp)
        {
            // Checks one text drawing; only texts using the text browser are compared.
            WindOINV3.CDC.TextCDC txtCDC = textComp.TextCDC;
            if (txtCDC.UseTextBrowser == WindOINV3.CDC.eCheckState.E_CHECKED)
            {
                if (txtCDC.TextID == searchTextID)
                {
                    // A text has no part name, so the name cell repeats the object label.
                    tempObject = TEXT;
                    tempName = TEXT;
                    tempSettings = TEXTPROP + SEPARATOR + TEXTID;

                    // The component ID and type stored here let the grid handlers ask for exactly
                    // this text later.
                    tempCompID = textComp.EntityID;
                    tempCompType = textComp.ComponentType;
                    AddTempSearchData();
                }
            }
        }

        /// <summary>
        /// To Find TextID if the source is from Buttons or Pilot lamp
        /// </summary>
        private void FindTextIDInButtonsAndLamp(WindOINV3.Data.DataObjects.PartObjectComponent btnComp, string objectType, string objectProperties)
        {
            // The caller passes only buttons and pilot lamps, whose part data is cast to the label
            // data type; a different data type would throw and end the search through
            // BtnSearch_Click's catch.
            WindOINV3.CDC.PartLabelCDC btnLblCDC = (WindOINV3.CDC.PartLabelCDC)btnComp.partDataCDC;

            if (btnLblCDC.UseTextBrowser == WindOINV3.CDC.eCheckState.E_CHECKED)
            {
                // The OFF and ON IDs are tested separately, so a part using the searched ID for
                // both states adds two rows that differ only in the settings path.
                if (btnLblCDC.OFFTextID == searchTextID)
                {
                    tempObject = objectType;
                    tempName = btnLblCDC.PartName;
                    tempSettings = objectProperties + SEPARATOR + REGISTRATION_TEXT + SEPARATOR + OFF + SEPARATOR + TEXTID;

                    tempCompID = btnComp.EntityID;
                    tempCompType = btnComp.ComponentType;
                    AddTempSearchData();
                }

                if (btnLblCDC.ONTextID == searchTextID)
                {
                    tempObject = objectType;
                    tempName = btnLblCDC.PartName;
                    tempSettings = objectProperties + SEPARATOR + REGISTRATION_TEXT + SEPARATOR + ON + SEPARATOR + TEXTID;

                    tempCompID = btnComp.EntityID;
                    tempCompType = btnComp.ComponentType;
                    AddTempSearchData();
                }
            }
        }

        /// <summary>
        /// To Find TextID if the source is from SelectorSwitch
        /// </summary>
        private void FindTextIDInSelectorSwitch(WindOINV3.Data.DataObjects.ShapeComponents.GroupComponent ssGroup)
        {
            // The switch's part data is read from the group's first child; the row's ID is the
            // group's, so navigation selects the whole switch.
            WindOINV3.Data.DataObjects.PartObjectComponent ssPart = ssGroup.ComponentList[0] as WindOINV3.Data.DataObjects.PartObjectComponent;
            WindOINV3.CDC.SelectorSwitchCDC ssCDC = (WindOINV3.CDC.SelectorSwitchCDC)ssPart.partDataCDC;

            if (ssCDC.UseTextBrowser == WindOINV3.CDC.eCheckState.E_CHECKED)
            {
                // Switch types at or above eSW3PST have three notches and the rest two; only that
                // many entries of NotchList are compared.
                int notchCount = (ssCDC.SwitchType >= WindOINV3.CDC.SelectorSwitchCDC.eSW3PST) ? 3 : 2;

                for (int i = 0; i < notchCount; i++)
                {
                    WindOINV3.CDC.SelectorSwitchCDC.NotchStruct ns = ssCDC.NotchList[i];
                    if (ns.TextID == searchTextID)
                    {
                        // The notch is shown one-based in the localized notch label, so index 0
                        // appears as 1.
                        string changedCh = string.Format(WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_SEARCHDATA_SELECTORSWITCH_CH"), i + 1);

                        tempObject = SELECTORSWITCH;
                        tempName = ssCDC.PartName;
                        tempSettings = SELECTORSWITCHPROP + SEPARATOR + GENERAL + SEPARATOR + NOTCH + SEPARATOR + changedCh + SEPARATOR + TEXTID;

                        // The row stores the group's entity ID together with the child part's
                        // component type.
                        tempCompID = ssGroup.EntityID;
                        tempCompType = ssPart.ComponentType;
                        AddTempSearchData();
                    }
                }
            }
        }

        /// <summary>
        /// To Find TextID if the source is from MultiStateLamp
        /// </summary>
        private void FindTextIDInMultiLamp(WindOINV3.Data.DataObjects.PartObjectComponent multiLampComp)
        {
            // Checks every state of a multi-state lamp using the text browser, adding one row per
            // matching state.
            WindOINV3.CDC.MultiStateLampCDC multiLampCDC = (WindOINV3.CDC.MultiStateLampCDC)multiLampComp.partDataCDC;

            if (multiLampCDC.UseTextBrowser == WindOINV3.CDC.eCheckState.E_CHECKED)
            {
                for (int i = 0; i < multiLampCDC.StateDataArray.Count; i++)
                {
                    string changedState;
                    WindOINV3.CDC.MultiStateLampCDC.STATEDATA_STRUCT state = multiLampCDC.StateDataArray[i];
                    if (state.TextID == searchTextID)
                    {
                        // Index 0 is the OFF state; later states are shown one lower than their
                        // index, so index 3 appears as STATENO followed by 2.
                        if (i > 0)
                        {
                            changedState = STATENO + (i - 1).ToString();
                        }
                        else
                        {
                            changedState = OFF_STATE;
                        }

                        tempObject = MULTISTATELAMP;
                        tempName = multiLampCDC.PartName;
                        tempSettings = MULTISTATELAMPPROP + SEPARATOR + STATE + SEPARATOR + SETTINGS + SEPARATOR + changedState + SEPARATOR + TEXTID;

                        tempCompID = multiLampComp.EntityID;
                        tempCompType = multiLampComp.ComponentType;
                        AddTempSearchData();
                    }
                }
            }
        }

        /// <summary>
        /// To Find TextID if the source is from NumInput
        /// </summary>
        private void FindTextIDInNumInput(WindOINV3.Data.DataObjects.PartObjectComponent numComp)
        {
            WindOINV3.CDC.NumericalInputCDC numInputCDC = (WindOINV3.CDC.NumericalInputCDC)numComp.partDataCDC;

            // The unit text ID is compared only when the unit option is on, so a stored ID with
            // the unit turned off gives no row. The numerical display finder below follows the
            // same rule.
            if (numInputCDC.WithUnit == WindOINV3.CDC.eCheckState.E_CHECKED)
            {
                if (numInputCDC.UnitTextID == searchTextID)
                {
                    tempObject = NUMERICALINPUT;
                    tempName = numInputCDC.PartName;
                    tempSettings = NUMERICALINPUTPROP + SEPARATOR + FORMAT + SEPARATOR + WITHUNIT + SEPARATOR + TEXTID;

                    tempCompID = numComp.EntityID;
                    tempCompType = numComp.ComponentType;
                    AddTempSearchData();
                }
            }
        }

        /// <summary>
        /// To Find TextID if the source is from NumDisplay
        /// </summary>
        private void FindTextIDInNumDisplay(WindOINV3.Data.DataObjects.PartObjectComponent numComp)
        {
            WindOINV3.Common.CDC.DataDisplayCDC.NumericDisplayCDC numDispCDC = (WindOINV3.Common.CDC.DataDisplayCDC.NumericDisplayCDC)numComp.partDataCDC;

            if (numDispCDC.WithUnit == WindOINV3.CDC.eCheckState.E_CHECKED)
            {
                if (numDispCDC.UnitTextID == searchTextID)
                {
                    tempObject = NUMERICALDISPLAY;
                    tempName = numDispCDC.PartName;
                    tempSettings = NUMERICALDISPLAYPROP + SEPARATOR + FORMAT + SEPARATOR + WITHUNIT + SEPARATOR + TEXTID;

                    tempCompID = numComp.EntityID;
                    tempCompType = numComp.ComponentType;
                    AddTempSearchData();
                }
            }
        }

        /// <summary>
        /// To Find TextID if the source is from MessageDisplay
        /// </summary>
        private void FindTextIDInMessageDisplay(WindOINV3.Data.DataObjects.PartObjectComponent msgComp)
        {
            WindOINV3.Common.CDC.DataDisplayCDC.MessageDisplayCDC msgDispCDC = (WindOINV3.Common.CDC.DataDisplayCDC.MessageDisplayCDC)msgComp.partDataCDC;

            // A message display holds one text ID, compared only when the text browser is in use.
            if (msgDispCDC.UseTextBrowser == WindOINV3.CDC.eCheckState.E_CHECKED)
            {
                if (msgDispCDC.TextID == (long)searchTextID)
                {
                    tempObject = MESSAGEDISPLAY;
                    tempName = msgDispCDC.PartName;
                    tempSettings = MESSAGEDISPLAYPROP + SEPARATOR + GENERAL + SEPARATOR + MESSAGE + SEPARATOR + TEXTID;

                    tempCompID = msgComp.EntityID;
                    tempCompType = msgComp.ComponentType;
                    AddTempSearchData();
                }
            }
        }

        /// <summary>
        /// To Find TextID if the source is from MessageSwitchingDisplay
        /// </summary>
        private void FindTextIDInMessageSwitchingDisplay(WindOINV3.Data.DataObjects.PartObjectComponent msgSwitchComp)
        {
            WindOINV3.Common.CDC.DataDisplayCDC.MessageSwitchingDisplayCDC msgSwtchCDC = (WindOINV3.Common.CDC.DataDisplayCDC.MessageSwitchingDisplayCDC)msgSwitchComp.partDataCDC;

            if (msgSwtchCDC.UseTextBrowser == WindOINV3.CDC.eCheckState.E_CHECKED)
            {
                // Each entry in the message list is compared, and every match adds its own row.
                for (int i = 0; i < msgSwtchCDC.MessageListID.Count; i++)
                {
                    if (msgSwtchCDC.MessageListID[i] == (long)searchTextID)
                    {
                        // The message number passed to the localized label is the zero-based list
                        // index, unlike the one-based numbers used for notches and channels.
                        string cntMsgNum = string.Format(WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_SEARCHDATA_MESSAGENO"), i);

                        tempObject = MESSAGESWITCHINGDISPLAY;
                        tempName = msgSwtchCDC.PartName;
                        // This path has no trailing TEXTID segment; the message number label ends
                        // it.
                        tempSettings = MESSAGESWITCHINGDISPLAYPROP + SEPARATOR + MESSAGE + SEPARATOR + SETTINGS + SEPARATOR + cntMsgNum;

                        tempCompID = msgSwitchComp.EntityID;
                        tempCompType = msgSwitchComp.ComponentType;
                        AddTempSearchData();
                    }
                }
            }
        }

        /// <summary>
        /// To Find TextID if the source is from AlarmListDisplay
        /// </summary>
        private void FindTextIDInAlarmListDisplay(WindOINV3.Data.DataObjects.PartObjectComponent alarmListComp)
        {
            WindOINV3.CDC.AlarmListDisplayCDC alarmListCDC = (WindOINV3.CDC.AlarmListDisplayCDC)alarmListComp.partDataCDC;
            // Alarm list text IDs are searched only in individual block mode; in any other mode
            // the part adds no row.
            if (alarmListCDC.MessageSetting == WindOINV3.CDC.eMessageSetting.IndividualBlock)
            {
                foreach (WindOINV3.CDC.AlarmListDisplayCDC.ALARMBLOCKSETTINGS almBlckStruct in alarmListCDC.AlarmBlockSetting)
                {
                    foreach (WindOINV3.CDC.AlarmListDisplayCDC.ALARM_LIST_CHANNEL_DATA_STRUCT chanDataStruct in almBlckStruct.objAlarmChannelList)
                    {
                        if (chanDataStruct.textID == (long)searchTextID)
                        {
                            tempObject = ALARMLISTDISPLAY;
                            tempName = alarmListCDC.PartName;
                            // Every channel entry of every block is compared, and the entry's own
                            // message number goes into the path to tell the hits apart.
                            tempSettings = ALARMLISTDISPLAYPROP + SEPARATOR + LISTTAB + SEPARATOR + BLOCKSETTINGS + SEPARATOR + chanDataStruct.msgNo + SEPARATOR + TEXTID;

                            tempCompID = alarmListComp.EntityID;
                            tempCompType = alarmListComp.ComponentType;
                            AddTempSearchData();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// To Find TextID if the source is from AlarmLogDisplay
        /// </summary>
        private void FindTextIDInAlarmLogDisplay(WindOINV3.Data.DataObjects.PartObjectComponent alarmLogComp)
        {
            WindOINV3.CDC.AlarmLogDisplayCDC alarmLogCDC = (WindOINV3.CDC.AlarmLogDisplayCDC)alarmLogComp.partDataCDC;

            // Each log title item is compared. Items 0 to 3 map to occurrence, message, recovery
            // and confirmation labels, and any later index gets an empty label, leaving two
            // separators next to each other in the path.
            if (alarmLogCDC.UseTextBrowser == WindOINV3.CDC.eCheckState.E_CHECKED)
            {
                for (int j = 0; j < alarmLogCDC.ItemDataStruct.Count; j++)
                {
                    if (alarmLogCDC.ItemDataStruct[j].TextID == (long)searchTextID)
                    {

                        string MsgItem;

                        switch (j)
                        {
                            case 0:
                                MsgItem = OCCURRENCETIME;
                                break;
                            case 1:
                                MsgItem = MESSAGEFORALARMLOG;
                                break;
                            case 2:
                                MsgItem = RECOVERYTIME;
                                break;
                            case 3:
                                MsgItem = COMFIRMATIONTIME;
                                break;
                            default:
                                MsgItem = string.Empty;
                                break;
                        }

                        tempObject = ALARMLOGDISPLAY;
                        tempName = alarmLogCDC.PartName;
                        tempSettings = ALARMLOGDISPLAYPROP + SEPARATOR + LOGTAB + SEPARATOR + TITLEGROUP + SEPARATOR + MsgItem + SEPARATOR + TEXTID;

                        tempCompID = alarmLogComp.EntityID;
                        tempCompType = alarmLogComp.ComponentType;
                        AddTempSearchData();
                    }
                }
            }
        }

        /// <summary>
        /// To Find TextID if the source is from BarChart
        /// </summary>
        private void FindTextIDInBarChart(WindOINV3.Data.DataObjects.PartObjectComponent barChartComp)
        {
            WindOINV3.CDC.BarChartCDC barCDC = (WindOINV3.CDC.BarChartCDC)barChartComp.partDataCDC;

            // The graph direction decides which axis label is checked: left-to-right graphs only
            // the X label, up-to-down graphs only the Y label. Any other graph type adds no row.
            if (barCDC.GraphType == WindOINV3.CDC.eGraphType.LeftToRight || barCDC.GraphType == WindOINV3.CDC.eGraphType.LeftToRight_50PercentAdvanced)
            {
                WindOINV3.Common.CommonMemberClasses.XScalePageStruct xPage = barCDC.AxisData.XScalePageStr;

                // All three conditions must hold: the label is shown, the text browser is on for
                // that axis, and the ID matches.
                if (xPage.ShowLableCheck == WindOINV3.CDC.eCheckState.E_CHECKED && barCDC.UseTextBrowser == WindOINV3.CDC.eCheckState.E_CHECKED && xPage.TextID == (long)searchTextID)
                {
                    tempObject = BARCHART;
                    tempName = barCDC.PartName;
                    tempSettings = BARCHARTPROP + SEPARATOR + LABELPAGE + SEPARATOR + SHOWLABELFORX + SEPARATOR + TEXTID;

                    tempCompID = barChartComp.EntityID;
                    tempCompType = barChartComp.ComponentType;
                    AddTempSearchData();
                    return;
                }
            }
            else if (barCDC.GraphType == WindOINV3.CDC.eGraphType.UpToDown || barCDC.GraphType == WindOINV3.CDC.eGraphType.UpToDown_50PercentAdvanced)
            {
                WindOINV3.Common.CommonMemberClasses.YScalePageStruct yPage = barCDC.AxisData.YScalePageStr;

                // The Y axis has its own text browser flag, YUseTextBrowser, separate from the X
                // axis flag.
                if (yPage.ShowLableCheck == WindOINV3.CDC.eCheckState.E_CHECKED && barCDC.YUseTextBrowser == WindOINV3.CDC.eCheckState.E_CHECKED && yPage.TextID == (long)searchTextID)
                {
                    tempObject = BARCHART;
                    tempName = barCDC.PartName;
                    tempSettings = BARCHARTPROP + SEPARATOR + LABELPAGE + SEPARATOR + SHOWLABELFORY + SEPARATOR + TEXTID;

                    tempCompID = barChartComp.EntityID;
                    tempCompType = barChartComp.ComponentType;
                    AddTempSearchData();
                }
            }
        }

        /// <summary>
        /// To Find TextID if the source is from LineChart
        /// </summary>
        private void FindTextIDInLineChart(WindOINV3.Data.DataObjects.PartObjectComponent lineChartComp)
        {
            // A line chart has one X axis label and a list of Y scales, and each is checked on its
            // own, so one chart can add several rows.
            WindOINV3.Common.CDC.LineChartCDC lineCDC = (WindOINV3.Common.CDC.LineChartCDC)lineChartComp.partDataCDC;

            //Finding in X-axis
            WindOINV3.Common.CommonMemberClasses.XScalePageStruct xPage = lineCDC.AxisData.XAxisData.XScalePageStr;
            // The X label counts only when it is shown and uses the text manager option for line
            // charts.
            if (xPage.ShowLableCheck == WindOINV3.CDC.eCheckState.E_CHECKED 
                 && xPage.UseTextManagerForLineChart == WindOINV3.CDC.eCheckState.E_CHECKED
                 && xPage.TextID == (long)searchTextID)
            {
                tempObject = LINECHART;
                tempName = lineCDC.PartName;
                tempSettings = LINECHARTPROP + SEPARATOR + XAXISTAB + SEPARATOR + LABELPAGE + SEPARATOR + TEXTID;

                tempCompID = lineChartComp.EntityID;
                tempCompType = lineChartComp.ComponentType;
                AddTempSearchData();
            }

            foreach (WindOINV3.Common.CDC.Y_SCALE_DATA_STRUCT page in lineCDC.AxisData.YAxisData.LstYScaleData)
            {
                WindOINV3.Common.CommonMemberClasses.YScalePageStruct yPage = page.YScalePageStr;
                if (yPage.ShowLableCheck == WindOINV3.CDC.eCheckState.E_CHECKED
                     && yPage.UseTextManagerForLineChart == WindOINV3.CDC.eCheckState.E_CHECKED
                     && yPage.TextID == (long)searchTextID)
                {
                    tempObject = LINECHART;
                    tempName = lineCDC.PartName;
                    // The Y scale's own number goes into the path so hits on different Y scales
                    // are told apart; SetPageNameForTextId finds YAXISTAB in this text.
                    tempSettings = LINECHARTPROP + SEPARATOR + YAXISTAB + SEPARATOR + page.No + SEPARATOR + LABELPAGE + SEPARATOR + TEXTID;

                    tempCompID = lineChartComp.EntityID;
                    tempCompType = lineChartComp.ComponentType;
                    AddTempSearchData();
                }
            }
        }

        /// <summary>
        /// Finds TextIDs in Components and Assemblies
        /// </summary>
        /// <param name="component"> Components or Assemblies</param>
        private void FindTextIDInOneParts(WindOINV3.Common.IComponent component)
        {
            // Sets the row order from the current screen's slot: texts take offset 0 and every
            // other part, including selector switch groups, takes offset 1. For example, on base
            // screen 3 a text gives 100030 and a bit button 100031.
            if (component.ComponentType != "TEXTCOMPONENT")
            {
                tempResultOrder = locationOrder + 1;
            }
            else
            {
                tempResultOrder = locationOrder;
            }

            // Sends each listed type to its finder. Buttons and the pilot lamp share one finder
            // and pass their own object label and dialog title. A type with no case here adds
            // nothing.
            switch (component.ComponentType)
            {
                case "TEXTCOMPONENT":
                    WindOINV3.Data.DataObjects.ShapeComponents.TextComponent textComp = component as WindOINV3.Data.DataObjects.ShapeComponents.TextComponent;
                    FindTextIDInText(textComp);
                    break;

                //for buttons and pilotlamp
                case "BITBUTTON":
                    WindOINV3.Data.DataObjects.PartObjectComponent btnCompBitButton = component as WindOINV3.Data.DataObjects.PartObjectComponent;
                    FindTextIDInButtonsAndLamp(btnCompBitButton, BITBUTTON, BITBUTTONPROP);
                    break;
                case "WORDBUTTON":
                    WindOINV3.Data.DataObjects.PartObjectComponent btnCompWordButton = component as WindOINV3.Data.DataObjects.PartObjectComponent;
                    FindTextIDInButtonsAndLamp(btnCompWordButton, WORDBUTTON, WORDBUTTONPROP);
                    break;
                case "GOTOSCREENBUTTON":
                    WindOINV3.Data.DataObjects.PartObjectComponent btnCompGS = component as WindOINV3.Data.DataObjects.PartObjectComponent;
                    FindTextIDInButtonsAndLamp(btnCompGS, GOTOSCREENBUTTON, GOTOSCREENBUTTONPROP);
                    break;
                case "PRINTBUTTON":
                    WindOINV3.Data.DataObjects.PartObjectComponent btnCompPrint = component as WindOINV3.Data.DataObjects.PartObjectComponent;
                    FindTextIDInButtonsAndLamp(btnCompPrint, PRINTBUTTON, PRINTBUTTONPROP);
                    break;
                case "KEYBUTTON":
                    WindOINV3.Data.DataObjects.PartObjectComponent btnCompKey = component as WindOINV3.Data.DataObjects.PartObjectComponent;
                    FindTextIDInButtonsAndLamp(btnCompKey, KEYBUTTON, KEYBUTTONPROP);
                    break;

                case "MULTIBUTTON":
                    WindOINV3.Data.DataObjects.PartObjectComponent btnCompMulti = component as WindOINV3.Data.DataObjects.PartObjectComponent;
                    FindTextIDInButtonsAndLamp(btnCompMulti, MULTIBUTTON, MULTIBUTTONPROP);
                    break;
                case "PILOTLAMP":
                    WindOINV3.Data.DataObjects.PartObjectComponent btnCompPilotLamp = component as WindOINV3.Data.DataObjects.PartObjectComponent;
                    FindTextIDInButtonsAndLamp(btnCompPilotLamp, PILOTLAMP, PILOTLAMPPROP);
                    break;

                //For Multi state Lamp
                case "MULTISTATELAMP":
                    WindOINV3.Data.DataObjects.PartObjectComponent multiLampComp = component as WindOINV3.Data.DataObjects.PartObjectComponent;
                    FindTextIDInMultiLamp(multiLampComp);
                    break;
                
                //For Num Input
                case "NUMERICALINPUT":
                    WindOINV3.Data.DataObjects.PartObjectComponent numInComp = component as WindOINV3.Data.DataObjects.PartObjectComponent;
                    FindTextIDInNumInput(numInComp);
                    break;
                
                //For Num Display
                case "NUMERICALDISPLAY":
                    WindOINV3.Data.DataObjects.PartObjectComponent numDispComp = component as WindOINV3.Data.DataObjects.PartObjectComponent;
                    FindTextIDInNumDisplay(numDispComp);
                    break;
                
                //For MessageDisplay
                case "MESSAGEDISPLAY":
                    WindOINV3.Data.DataObjects.PartObjectComponent msgComp = component as WindOINV3.Data.DataObjects.PartObjectComponent;
                    FindTextIDInMessageDisplay(msgComp);
                    break;

                //For MessageSwitchingDisplay
                case "MESSAGESWITCHINGDISPLAY":
                    WindOINV3.Data.DataObjects.PartObjectComponent msgSwitchComp = component as WindOINV3.Data.DataObjects.PartObjectComponent;
                    FindTextIDInMessageSwitchingDisplay(msgSwitchComp);
                    break;

                //For AlarmListDisplay
                case "ALARMLISTDISPLAY":
                    WindOINV3.Data.DataObjects.PartObjectComponent alarmListComp = component as WindOINV3.Data.DataObjects.PartObjectComponent;
                    FindTextIDInAlarmListDisplay(alarmListComp);
                    break;

                //For AlarmLogDisplay
                case "ALARMLOGDISPLAY":
                    WindOINV3.Data.DataObjects.PartObjectComponent alarmLogComp = component as WindOINV3.Data.DataObjects.PartObjectComponent;
                    FindTextIDInAlarmLogDisplay(alarmLogComp);
                    break;

                case "BARCHART":
                    WindOINV3.Data.DataObjects.PartObjectComponent barCharComp = component as WindOINV3.Data.DataObjects.PartObjectComponent;
                    FindTextIDInBarChart(barCharComp);
                    break;

                case "LINECHART":
                    WindOINV3.Data.DataObjects.PartObjectComponent lineCharComp = component as WindOINV3.Data.DataObjects.PartObjectComponent;
                    FindTextIDInLineChart(lineCharComp);
                    break;

                // Only selector switch groups reach this method from the component scan, but the
                // type is checked again before the group is treated as a switch.
                case "GROUP":
                    WindOINV3.Data.DataObjects.ShapeComponents.GroupComponent ssGroup = component as WindOINV3.Data.DataObjects.ShapeComponents.GroupComponent;
                    if (ssGroup.SpecialGroupComponentType == "SELECTORSWITCH")
                    {
                        FindTextIDInSelectorSwitch(ssGroup);
                    }
                    break;
            }
        }
        #endregion FindTextIDInParts
        #region SearchResultGrid_SelectionChanged

        /// <summary>
        /// Displays the corresponding object in the data grid
        /// </summary>
        private void SearchResultGrid_SelectionChanged(object sender, EventArgs e)
        {
            // Navigates to the first selected row's source. Object rows show the screen and select
            // the component, title rows open the screen, and system rows do nothing on selection.
            try
            {
                if (mainForm.wnvSearchWindow.searchResultGrid.SelectedRows.Count > 0)
                {
                    // The grid rows are bound to the table's view, so the bound item is the
                    // DataRowView holding that row's cells.
                    DataRowView row = mainForm.wnvSearchWindow.searchResultGrid.SelectedRows[0].DataBoundItem as DataRowView;

                    //new ver. for search data compID
                    int order = Convert.ToInt32(row[resultOrderCol]);
                    // Orders below 400000 belong to screens; system rows are handled only by
                    // double-click.
                    if (order < SystemOrder)
                    {
                        string screenType;
                        int screenNumber;
                        WindOINV3.CDC.SearchTextIDLocation location;

                        // Decodes the order into screen type, screen number and location band; see
                        // GetTextIDLocation.
                        GetTextIDLocation(order, out screenType, out screenNumber, out location);

                        if (location == WindOINV3.CDC.SearchTextIDLocation.BaseScreen)
                        {
                            // The stored component ID and type let ShowScreenAndObject pick the
                            // exact component on the decoded screen.
                            int compID = Convert.ToInt32(row[compIDCol]);
                            string compType = row[compTypeCol].ToString();

                            WNVManager.Default.ShowScreenAndObject(screenType, screenNumber, compID, compType);
                            // Focus goes back to the grid after navigation so the user can keep
                            // moving through results with the keyboard.
                            mainForm.wnvSearchWindow.searchResultGrid.Focus();
                        }
                        else if (location == WindOINV3.CDC.SearchTextIDLocation.ScreenTitle)
                        {
                            // Title rows carry no component, so only the screen is opened or
                            // shown.
                            WNVScreenEntityManager.Default.OpenOrShowScreen(screenNumber, screenType);
                            mainForm.wnvSearchWindow.searchResultGrid.Focus();

                        }
                    }
                }
            }
            catch (Exception ex)
            {
                TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Developer), null);
            }
        }

        private void SearchResultGrid_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Reuses the selection logic so a click on the current row navigates again.
                SearchResultGrid_SelectionChanged(null, null);
            }
            catch (Exception ex)
            {
                TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Developer), null);
            }
        }
        #endregion SearchResultGrid_SelectionChanged

        #region SearchResultGrid_CellMouseDoubleClick

        /// <summary>
        /// Event for showing the properties of the corresponding object/drawing when its double clicked 
        /// </summary>
        private void SearchResultGrid_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                // A negative row index means the header row was double-clicked, which has no
                // result behind it.
                if (e.RowIndex < 0)
                {
                    return;
                }

                DataRowView row = (mainForm.wnvSearchWindow.searchResultGrid.Rows[e.RowIndex].DataBoundItem as DataRowView);

                //new ver. for search data compID
                int order = Convert.ToInt32(row[resultOrderCol]);

                string screenType;
                int screenNumber;
                WindOINV3.CDC.SearchTextIDLocation location;

                GetTextIDLocation(order, out screenType, out screenNumber, out location);

                if (location == WindOINV3.CDC.SearchTextIDLocation.BaseScreen)
                {
                    int compID = Convert.ToInt32(row[compIDCol]);
                    string compType = row[compTypeCol].ToString();

                    // Shows the screen and returns the matching component, or null when no
                    // component matches the stored ID and type, in which case the not-found
                    // message is shown.
                    WindOINV3.Common.IComponent comp = WNVManager.Default.ShowScreenAndObject(screenType, screenNumber, compID, compType);

                    if (comp != null)
                    {
                        // Special groups such as selector switches first get
                        // ShowSpecialGroupProperties before the common steps below.
                        if (comp.ComponentType == "GROUP")
                        {
                            WNVScreenEntityManager.Default.ShowSpecialGroupProperties(comp);
                        }

                        //Set PageName
                        SetPageNameForTextId(comp, row);

                        //To open the part/assembly properties dialog
                        WNVScreenEntityManager.Default.EditComponent(comp);

                        // Observers are notified after the dialog call returns.
                        WNVScreenEntityManager.Default.NotifyObservers(true, false, null, null, null);
                    }
                    else
                    {
                        MessageBox.Show(notFoundMessage, WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_MESSAGE_TITLE_50"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else if (location == WindOINV3.CDC.SearchTextIDLocation.ScreenTitle)
                {
                    // Finds the title row's screen by matching both type string and number; the
                    // type comes from the last digit of the order, so a base and a popup screen
                    // with the same number stay separate.
                    bool isFounded = false;
                    for (int j = 0; j < WNVScreenEntityManager.Default.ScreenList.Count; j++)
                    {
                        WindOINV3.Drawing.DrawScreen screen = WNVScreenEntityManager.Default.ScreenList[j] as WindOINV3.Drawing.DrawScreen;
                        if (screen.GetComponent().Type == screenType && screen.GetComponent().Number == screenNumber)
                        {
                            WNVScreenEntityManager.Default.OpenScreenPropertyDialog(screen);
                            WNVScreenEntityManager.Default.NotifyObservers(true, false, null, null, null);
                            isFounded = true;
                            break;
                        }
                    }

                    if (!isFounded)
                    {
                        MessageBox.Show(notFoundMessage, WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_MESSAGE_TITLE_50"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else if (location == WindOINV3.CDC.SearchTextIDLocation.System)
                {

                    //showing system functions (alarmlog,datalog,operationlog) when its double clicked

                    int systemNo = order % 10000;
                    // The last four digits of the order select the system function: 400001 gives 1
                    // for alarm log, 400002 gives 2 for data log and 400003 gives 3 for operation
                    // log. Any other value opens nothing.
                    switch (systemNo)
                    {
                        case (int)SystemFuncOrder.AlarmLog: ////400001;
                            new WindOINV3.DialogEventHandlers.AlarmLogSettingDlgHandler(WNVManager.Default.alarmlogSettingsCDC);
                            break;
                        case (int)SystemFuncOrder.DataLog: ////400002;
                            // Reads the one-based channel number from the object cell after the
                            // CHANNELNO prefix and passes it to the dialog as a zero-based index;
                            // for example, channel 3 opens index 2.
                            int chNo = Convert.ToInt32(row[objectCol].ToString().Substring(CHANNELNO.Length));
                            new WindOINV3.DialogEventHandlers.DataLogSettingDlgHandler(WNVManager.Default.ChannelDataSettingsCDC, chNo - 1);
                            break;
                        case (int)SystemFuncOrder.OpLog: ////400003;
                            new WindOINV3.DialogEventHandlers.OperationLogDlgHandler(WNVManager.Default.operationLogDataCDC);
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Developer), null);
            }
        }

        /// <summary>
        /// Set pageName variable for a particular Text object, which is needed when opening the part/assembly dialog
        /// </summary>
        /// <param name="comp">Component or Assembly</param>
        private string SetPageNameForTextId(WindOINV3.Common.IComponent comp, DataRowView dataRow)
        {
            // Cleared first, so any type without a specific page leaves an empty page name instead
            // of the previous row's.
            pageName = string.Empty;

            string componentType = comp.ComponentType;
            // For a group, its special group type is used instead, so a selector switch group
            // falls to the default branch and gets an empty page name.
            if (componentType == "GROUP")
            {
                componentType = ((WindOINV3.Data.DataObjects.ShapeComponents.GroupComponent)comp).SpecialGroupComponentType;
            }
            // Each type maps to the dialog page that holds its text ID: registration text for
            // buttons and pilot lamps, state for the multi-state lamp, format for numeric parts,
            // and the list, log or label page for alarm and chart parts.
            switch (componentType)
            {
                case "BITBUTTON":
                case "KEYBUTTON":
                case "PILOTLAMP":
                case "WORDBUTTON":
                case "GOTOSCREENBUTTON":
                case "PRINTBUTTON":
                case "MULTIBUTTON":
                    pageName = REGISTRATION_TEXT;
                    break;
                case "MULTISTATELAMP":
                    pageName = STATE;
                    break;
                case "NUMERICALDISPLAY":
                case "NUMERICALINPUT":
                    pageName = FORMAT;
                    break;
                case "MESSAGESWITCHINGDISPLAY":
                    pageName = MESSAGE;
                    break;
                case "ALARMLISTDISPLAY":
                    pageName = LISTTAB;
                    break;
                case "ALARMLOGDISPLAY":
                    pageName = LOGTAB;
                    break;
                case "BARCHART":
                    pageName = LABELPAGE;
                    break;

                case "LINECHART":
                    // A line chart can match on either axis, so the row's own settings text
                    // decides the page: the X axis page is tested first, then the Y axis page, and
                    // neither leaves the name empty.
                    string settings = dataRow[settingsCol].ToString();
                    if (settings.Contains(XAXISTAB))
                    {
                        pageName = XAXISTAB;
                        break;
                    }
                    else if (settings.Contains(YAXISTAB))
                    {
                        pageName = YAXISTAB;
                        break;
                    }
                    break;
                default:
                    //if it's single part or other datadisplay parts
                    pageName = string.Empty;
                    break;
            }
            return pageName;
        }
        #endregion SearchResultGrid_CellMouseDoubleClick

        //-----------------------------------------------------------------------------------------------

        #region Subfunctions

        private void GetTextIDLocation(int resultOrder, out string screenType, out int screenNumber, out WindOINV3.CDC.SearchTextIDLocation location)
        {
            // Reverses the encoding of the result order. The band gives the location: below 300000
            // is a screen object, 300000 to 399999 is a screen title, and anything higher is a
            // system function. Inside the object band, below 200000 is a base screen.
            if (resultOrder < ScreenTitleOrder)
            {
                location = WindOINV3.CDC.SearchTextIDLocation.BaseScreen;
                if (resultOrder < PopupScreenObjOrder)
                {
                    screenType = "Base Screen";
                }
                else
                {
                    screenType = "Popup Screen";
                }
            }
            else if (resultOrder < SystemOrder)
            {
                location = WindOINV3.CDC.SearchTextIDLocation.ScreenTitle;
                // Screen title rows with offset 1 decode to "Base Screen", others to "Popup Screen".
                // The double-click lookup matches on this type string.
                screenType = (resultOrder % 10 == 1) ? "Base Screen" : "Popup Screen";
            }
            else
            {
                location = WindOINV3.CDC.SearchTextIDLocation.System;
                screenType = string.Empty;
            }

            // The screen number is the order within its band divided by ten, dropping the offset
            // digit. For example, 100121 gives 121 / 10 = 12, and 300051 gives 5. System rows
            // decode to a number that no handler uses.
            screenNumber = (resultOrder % 100000) / 10;
        }

        /// <summary>
        /// Focuses on the inputTextID
        /// </summary>
        public void FocusSearchWindow()
        {
            // Moves keyboard focus to the ID input so the user can type a search at once.
            mainForm.wnvSearchWindow.inputTextID.Focus();
        }

        /// <summary>
        /// Resets the search window UIs
        /// </summary>
        public void ClearSearchWindow()
        {
            //hide lblSearchCount
            mainForm.wnvSearchWindow.lblSearchCount.Visible = false;
            // Restores the defaults: ID 1, all three search scopes ticked, the count hidden and no
            // result rows. The grid stays bound to the same table, now empty.
            mainForm.wnvSearchWindow.inputTextID.Value = 1;   //Valid range 1 - 65535
            mainForm.wnvSearchWindow.chkObject.Checked = true;
            mainForm.wnvSearchWindow.chkScreenTitle.Checked = true;
            mainForm.wnvSearchWindow.chkSystem.Checked = true;

            tableSearchResult.Clear();
        }

        #endregion

    }
}

/*
 * Enumerates int values 0 through 232 with no logic of its own. Only E_ACTOR_NONE has an explicit
 * value, 0; every later member takes the previous value plus one, so values follow declaration
 * order with no gaps or repeats. Region directives, blank lines and comments take no value.
 * Because each value depends only on position, adding, removing or reordering a member shifts the
 * number of every member after it, which matters wherever the numbers rather than the names are
 * stored or compared.
 */
namespace WindOINV3.CDC
{
    public enum eActor
    {
        /// <summary>
        /// As 0, E_ACTOR_NONE is also default(eActor) and the value of any eActor field never
        /// assigned; NO_ACTOR further down is a different member with value 211.
        /// </summary>
        E_ACTOR_NONE = 0,
        /// <summary>
        /// E_USER is 1 and each following member adds one, so E_SERIALIZATION is 2 and E_CLIPBOARD
        /// is 3.
        /// </summary>
        E_USER,
        E_SERIALIZATION,
        E_CLIPBOARD,
        E_ACTOR_DUPLICATE_SCREENS,
        E_ACTOR_SCREENENTITYLISTVIEW,
        E_ACTOR_HOSTIFNETWORK_PPAGE,
        E_ACTOR_WORKSPACE_SCRLIST,
        E_ACTOR_COORDINATES,
        E_ACTOR_LINECOLOR,
        E_ACTOR_BACKCOLOR,
        E_ACTOR_PATTERN,
        E_ACTOR_LINESTYLE,
        E_ACTOR_LINEWIDTH,
        E_ACTOR_TEXT_COLOR,
        E_ACTOR_TEXT_BACKGROUND_COLOR,
        E_ACTOR_TEXT_SHADOW_COLOR,
        E_ACTOR_TEXT_STYLE,
        E_ACTOR_USE_TEXT_BROWSER,
        E_ACTOR_SET_BY_STATE,
        E_ACTOR_CURRENT_MODE,
        E_ACTOR_DEFAULT_PROPERTIES,
        E_NEW_PROJECT_SETTING,
        E_ACTOR_USE_TEXT_BROWSER_WINDOWSFONT,
        E_EDIT_PROJECT_SETTING,
        E_ACTOR_NEW_PROJECT,
        E_ACTOR_OPEN_PROJECT,
        E_ACTOR_ENTITY_TYPE,
        E_ACTOR_MESSAGEBROWSER_MENU,
        E_ACTOR_MESSAGEBROWSER_ENTITY, //any action done on message browser message list
        E_ACTOR_MESSAGEBROWSER_CONTEXT_MENU,
        E_ACTOR_PICTUREBROWSER_MENU,
        E_ACTOR_PICTUREBROWSER_ENTITY, //any action done on picture browser picture list
        E_ACTOR_PICTUREBROWSER_MULTISELECT,
        E_ACTOR_DEVICEBROWSER_MENU,
        E_ACTOR_DEVICEBROWSER_ENTITY,
        E_ACTOR_DEVICEBROWSER_NEW_PROJECT,
        E_ACTOR_TRENDCHART_MENU,
        E_ACTOR_TRENDCHART_ENTITY,
        /// <summary>
        /// Counting from E_ACTOR_NONE at 0, E_ACTOR_INTERNAL is 39 and E_ACTOR_NORMAL is 40.
        /// </summary>
        E_ACTOR_INTERNAL, //Operation of windows part by copy and a decision
        E_ACTOR_NORMAL, //Actual operation
        E_ACTOR_RESHAPE,
        E_ACTOR_CREATE_RESHAPE,
        E_ACTOR_UPLOAD_PROJECT,
        E_ACTOR_DOWNLOAD_PROJECT,
        E_ACTOR_SAVEAS_PROJECT,
        E_ACTOR_CHANGEOITYPE_PROJECT,
        E_ACTOR_CHANGEHOSTIF_PROJECT,
        E_ACTOR_CHANGEHOSTIF_PROJECT_11TO1N,
        E_ACTOR_CHANGEHOSTIF_PROJECT_NVTOPLC,
        E_ACTOR_OPERATIONMODE,
        E_ACTOR_DEFAULTPATH,
        E_ACTOR_PROPERTYSETTINGMODE,
        E_ACTOR_INCREMENTADDRESS,
        E_ACTOR_NOTATIONMODE,
        E_ACTOR_IME_TO_DEVICE_SETTING,
        E_ACTOR_AUTOSAVE,
        E_ACTOR_AUTOSAVEPATH,
        E_ACTOR_AUTOSAVETIME,
        E_ACTOR_USER_SETTINGS_PATH,
        E_ACTOR_MODIFY_PATH,
        E_ACTOR_HG1B_COMPATIBLE,
        E_ACTOR_COMPATIBLE_WITH_PREVVERSION,
        E_ACTOR_ALL_USER_SETTINGS,
        E_ACTOR_SHOW_WORKSPACE,
        E_ACTOR_ACTIVEVIEW_WORKSPACE,
        E_OPEN_SCREEN,
        E_IMPORT_SCREEN,
        E_SELECT_SCREEN,
        E_ENTER_PASSWORD,
        E_CHANGE_PASSWORD,
        E_ACTOR_GRID_INTERVAL,
        E_ACTOR_ROTATE,
        E_ACTOR_FLIP,
        E_SHIFT_KEY_PRESSED,
        E_ACTOR_SELECTION_CHANGED,
        E_CLASS_COMPOSITE,
        E_CLASS_REGULAR,
        E_USER_CREATE_COMPOSITE,
        E_ACTOR_REPOSITION,
        E_ACTOR_NEW_SCREEN,
        E_CLOSE_SCREEN,
        E_OPEN_LIBRARY_SCREEN,
        E_CLOSE_LIBRARY_SCREEN,
        E_ALL_SCREENS,
        E_ACTOR_PRINT,
        E_ACTOR_VERSION_UP,
        E_ACTOR_IMPORT_SCREENS,
        E_OLD_VERSION_PROJECT,
        E_CURRENT_VERSION_PROJECT,
        #region RenderingAPI
        /// <summary>
        /// The region directive takes no value, so E_USE_SYS_RENDERING_API continues from
        /// E_CURRENT_VERSION_PROJECT at 89 and is 90, and E_USE_OWN_RENDERING_API is 91.
        /// </summary>
        E_USE_SYS_RENDERING_API,
        E_USE_OWN_RENDERING_API,
        #endregion
        E_ACTUAL_BOUNDARY,
        E_ACTOR_NOSNAP_COORDINATES,
        E_EDIT_MSG_GROUP_SETTING,
        E_ACTOR_COMMON_PROPERTIES,

        E_ACTOR_DEVICEBROWSER_IMAGE_LIST,
        E_ACTOR_SCREENENTITY_HELPID,
        E_ACTOR_PROJECT_TAB_HELPID,
        E_ACTOR_SCREEN_TAB_HELPID,
        E_ACTOR_PREVIEW_ON_ICON,
        E_ACTOR_PREVIEW_OFF_ICON,
        E_ACTOR_DISK_FILE,
        E_ACTOR_SYMBOL_FACTORY,
        E_ACTOR_CREATE_NONE,
        E_ACTOR_CREATE_ANONYMOUS,
        E_ACTOR_PASTE_POSITION_SAME,
        E_ACTOR_PROJECT_NAME_ROOT,
        E_ACTOR_BASE_SCREEN_ROOT,
        E_ACTOR_POPUP_SCREEN_ROOT,
        E_ACTOR_BASE_SCREEN_ITEMS,
        E_ACTOR_POPUP_SCREEN_ITEMS,
        E_ACTOR_PROJECT_SETTING_ITEMS,
        E_ACTOR_PROJECT_SETTING_PICTXTSCR,
        E_ACTOR_OPEN_BASE_SCREEN,
        E_ACTOR_OPEN_POPUP_SCREEN,
        E_ACTOR_CLOSE_BASE_SCREEN,
        E_ACTOR_CLOSE_POPUP_SCREEN,
        E_ACTOR_THUMBNAIL_ZOOM_FACTOR,
        E_ACTOR_SELECT_MASTER_IP_ADDR,
        E_ACTOR_ONLINE_WITH_CF,
        E_ACTOR_NEXT_GROUP,
        E_ACTOR_PREVIOUS_GROUP,
        E_ACTOR_THUMBNAIL_VIEW,
        E_ACTOR_SEPARATE_OBJLIST,
        E_ACTOR_SEPARATE_PARTREPLIST,
        E_ACTOR_SEPARATE_TOOLBOX,
        E_ACTOR_SHOW_IMAGE_NAME,
        E_ACTOR_TEXT_AUTO_RESIZE,
        E_ACTOR_MINIMIZE_PROP_ON_CLICK_PREVIEW_BUTTON,
        E_ACTOR_SHOW_TOOLBOXPAGE,
        #region script browser events
        /// <summary>
        /// The script browser region likewise takes no value: these five members are 131 through
        /// 135, following E_ACTOR_SHOW_TOOLBOXPAGE at 130.
        /// </summary>
        E_ACTOR_SCRIPTBROWSER_ENTITY,
        E_ACTOR_SCRIPTBROWSER_MENU,
        E_ACTOR_SCRIPTBROWSER_PROJECTSCRIPT,
        E_ACTOR_ADDNEW_SCRIPT,
        E_ACTOR_MODIFY_SCRIPT,
        #endregion
        E_ACTOR_DEVICEBROWSER_DEBUGGER_ENTITY,
        E_ACTOR_ZIP_FILE,
        E_ACTOR_RENAME_PROJECT,
        E_ACTOR_SCRIPTBROWSER_MULTISELECT_SCRIPT,
        E_ACTOR_RENAME,
        E_ACTOR_DEBUGGER,
        E_ACTOR_EDITTOOLBAR,
        E_ACTOR_NORMALTOOLBAR,
        //included here to support project update 
        E_ACTOR_USE_NMF_DATA_POOL,
        E_ACTOR_USE_NMF_FROM_B2F_FILE,
        //Added for protocol Library option
        E_ACTOR_PROTOCOL_LIBRARY_MENU,
        E_ACTOR_PROTOCOL_LIBRARY_PROJECT_SETTINGS,
        //Added for Log Data Display Individual logging
        E_ACTOR_INDIVIDUAL_LOGGING_OPTIONS_PAGE_DISPLAY_TYPE_CELL,
        E_ACTOR_INDIVIDUAL_LOGGING_OPTIONS_PAGE_DATA_TYPE_CELL,
        E_ACTOR_INDIVIDUAL_LOGGING_OPTIONS_PAGE_AUTO,
        E_ACTOR_UPLOAD_CF_DATA,  // to handle the upload CF dialog for ARCHIVE and CONVERT LOG DATA
        E_ACTOR_ARCHIVE_PROJECT,
        E_ACTOR_CONVERT_PROJECT,

        /// <summary>
        /// Blank lines between members change nothing: E_ACTOR_RECOVER_PROJECT is 154 and
        /// E_ACTOR_DOWNLOADER_PROJECT is 155.
        /// </summary>
        E_ACTOR_RECOVER_PROJECT, //Added E_ACTOR_RECOVER_PROJECT to remove exception thrown when launching Recover project wizard

        E_ACTOR_DOWNLOADER_PROJECT,//Added E_ACTOR_DOWNLOADER_PROJECT to remove exception thrown when launching project Downloader

        E_ACTOR_UPLOAD_LOG_DATA, // to handle the upload LOG DATA process for ARCHIVE and CONVERT LOG DATA

        #region "Added for execution mode"
        E_ACTOR_EXECUTION_THROUGH_CMDLINE,
        E_ACTOR_EXECUTION_NORMAL,
        #endregion

        E_ACTOR_DRAG_DROP,
        #region "Security set up"
        E_ACTOR_ADD_USER,
        E_ACTOR_EDIT_USER,
        E_ACTOR_ADD_GROUP,
        E_ACTOR_SELECT_GROUP,
        #endregion

        #region Downloader 
        E_ACTOR_GET_OPERATION_MODE,
        #endregion

        #region "Gimmick Library"
        E_ACTOR_UPLOAD_PROJECT_DATA,
        #endregion
        E_ACTOR_OPEN_PROJECT_DATA_FOR_DOWNLOADER,
        #region "User Settings"
        E_ACTOR_CHANGE_SECURITY_GROUP,
        #endregion



        E_ACTOR_MIN_SIZE_OF_ENTITY,
        E_ACTOR_PREVIEW_GROUPED_ENTITY,


        E_ACTOR_DRAG_DROP_LIBRARY_SCREEN,

        //**********Insert All types of events above this line    ********* 
        E_SAVE_SCREEN,
        /// <summary>
        /// E_SAVE_SCREEN above is 171, so E_UPDATE_DEVICE_DATA is 172 and
        /// E_UPDATE_SCREEN_DEVICE_DATA is 173. A member inserted before E_SAVE_SCREEN would move
        /// all three, and every member below them, up by one.
        /// </summary>
        E_UPDATE_DEVICE_DATA,      //Device data Mainly Added for 1:1 to 1:N position Move wizard page
        E_UPDATE_SCREEN_DEVICE_DATA,
        //**********Insert All types of events above this line    ********* 

        #region "import using drag and drop"
        E_ACTOR_PICTUREBROWSER_IMPORT_SCREEN_PICTURE,
        E_ACTOR_MESSAGEBROWSER_IMPORT_SCREEN_TEXT,
        E_ACTOR_SCRIPTBROESER_IMPORT_SCREEN_SCRIPT,
        #endregion

        #region Template Project Support
        E_ACTOR_TEMPLATE_PROJECT,
        #endregion

        E_ACTOR_PROXY_SERVER_AUTHENTICATION,
        E_ACTOR_WEB_SERVER_UNIT_AUTHENTICATION,

        E_ACTOR_DEVICEBROWSER_INVALID_BACKUP_AREA_ALLOCATION,

        #region Alarm logsettings / Log Settings
        E_ACTOR_ALARM_LOG_SETTINGS,
        E_ACTOR_LOGGING_SETTINGS,
        #endregion

        #region  Screen Copy
        //This used for the downloader Application 
        E_ACTOR_DOWNLOADER_APPLICATION,
        E_ACTOR_INVOKE_COMMON_DIALOG_BOX,
        E_ACTOR_DOWNLOADER_READ_DEVICE_DATA,
        E_ACTOR_DOWNLOADER_WRITE_DEVICE_DATA,
        #endregion
        E_ACTOR_SCREEN_DIAGRAM_SCREEN_DIAGRAM,
        E_ACTOR_SCREEN_DIAGRAM_MENU,
        E_ACTOR_SCREEN_DIAGRAM_SCREEN_TAB,
        E_ACTOR_SCREEN_DIAGRAM_PROJECT_TAB,
        E_ACTOR_TCE_WINDOW,
        E_ACTOR_UPDATE_PROJECT,

        E_ACTOR_VALIDATE_AND_FORMAT_DEVICESTRING_FOR_SCRIPT,
        E_ACTOR_SOUNDMANAGER_MENU,
        E_ACTOR_SOUNDMANAGER_ENTITY,

        E_ACTOR_COMPARE,
        E_ACTOR_TCE_ITEMS,
        E_ACTOR_FORMAT,
        E_ACTOR_CLEAR,

        /// <summary>
        /// E_ACTOR_DOWNLOAD_EXPANSION_MODULE is 200, and the members from CFCard on keep counting
        /// from it whatever their naming, so CFCard is 201.
        /// </summary>
        E_ACTOR_DOWNLOAD_EXPANSION_MODULE,
        CFCard,
        CFCard_IC3,
        Client,
        DataLog_Individual_Settings,
        DataLog_Select_File,
        Dialog,
        HmBr,
        MODE_SOURCE_DOWNLOAD_SELECTION,
        MODE_SOURCE_UPLOAD_SELECTION,
        MobileTablet,
        NO_ACTOR,
        OtExceed,
        PAINT_SELECTED_METER_PART,
        PROTOCOL_LIB_DLG_FOR_COMMAND,
        ProjectCreator_WND_A,
        REDO,
        SETTINGS_ACTOR,
        SET_COMMON_DELAULT_VALUES,
        Software,
        USER_COMMUNICATION,
        VSA2,
        WNEI3,
        WindLDR_Edit,
        eActor_DownloadExpansionModuleDialog,
        eCF_DATA_UPLOAD,
        eParentForm,
        eSmartWindO,
        eUserCommunicationListProtocol,
        eWindow5000_V400x,
        OPEN_LOAD_OLD_PROJECT,
        eEditor,
        /// <summary>
        /// As the last member it holds the highest value, 232. A member added after it gets 233 and
        /// moves no other value.
        /// </summary>
        USERMANAGEMENT_STOP_5_3_OI_0X9B
    }
}

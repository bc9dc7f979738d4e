/// <summary>
/// Project Dialog name
/// </summary>
public enum ProjectDialog
{
    /// <summary>
    /// The values follow declaration order, so inserting a member shifts every later dialog.
    /// </summary>
    PROJECT_SETTINGS = 0,
    ALARM_LOG_SETTINGS,
    DATA_LOG_SETTINGS,
    OPERATION_LOG_SETTINGS,
    RECIPE_SETTINGS,
    DATA_COPY_SETTINGS, //shared
    PREVENTIVE_MAINTENANCE_SETTINGS,
    EMAIL_SETTINGS,
    EMAIL_ADDRESS_BOOK, //shared
    FTP_TRANSFER,
    FTP_SERVER_MANAGER, //shared
    SOUND_SETTINGS,//shared
    MULTIMEDIA_SETTINGS,
    USER_ACCOUNT,//shared - was operations project
    GLOBAL_SCRIPT,
    SCRIPT_MANAGER, //shared - script manager
    TEXT_MANAGER,//shared-text manager/map files
    WEB_PAGE_IMAGE,
    WEB_PAGE_PAGES,
    SNS_SETTING,
    PICTURE_MANAGER,//shared - picture manager

    // Other names the callers give the same dialogs.
    ProjectSetting = PROJECT_SETTINGS,
    AlarmMessageLog = ALARM_LOG_SETTINGS,
    ALARMSETTINGS = ALARM_LOG_SETTINGS,
    ProjectDialog_AlarmLog = ALARM_LOG_SETTINGS,
    ProjectDialog_DataLog = DATA_LOG_SETTINGS,
    OperationLog = OPERATION_LOG_SETTINGS,
    OperationLogSetting = OPERATION_LOG_SETTINGS,
    ProjectDialog_OperationLog = OPERATION_LOG_SETTINGS,
    Recipe = RECIPE_SETTINGS,
    DataCopy = DATA_COPY_SETTINGS,
    PreventiveMaintenance = PREVENTIVE_MAINTENANCE_SETTINGS,
    EmailAddress = EMAIL_ADDRESS_BOOK,
    FTPFileTransfer = FTP_TRANSFER,
    FileTransfer = FTP_TRANSFER,
    FTPServer = FTP_SERVER_MANAGER,
    SoundManager = SOUND_SETTINGS,
    UserAccounts = USER_ACCOUNT,
    Security = USER_ACCOUNT,
    SNSSettings = SNS_SETTING,
    PictureBrowser = PICTURE_MANAGER,

    // Dialogs and messages that none of the names above stands for.
    None = PICTURE_MANAGER + 1,
    Project,
    ProjectProperty,
    Port1Setting,
    ProjectSettingsEIP,
    NetworkSettingsForScriptSymbols,
    IpAddressChange,
    CustomHTML,
    WebPageValidation,
    WebChildPageValidation
};

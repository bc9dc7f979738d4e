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
    PICTURE_MANAGER//shared - picture manager
};

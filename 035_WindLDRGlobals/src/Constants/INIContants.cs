/*
 * Supplies fixed string names as public constants and nothing else: the class has no fields,
 * methods or runtime state, so there is no call order or shared data to respect. The values are
 * grouped by topic into communication, window, font, display-part default, status-bar, ladder
 * view, download and upload, print and PID monitor names. C# copies a const value into each caller
 * at compile time, so an edited value reaches only callers that are rebuilt. Several values differ
 * from their member names in spelling, case, spacing or wording, so match text by value, not by
 * member name.
 */
using System;
using System.IO;
using System.Reflection;

namespace WindLDR.Globals.Constants
{
    /// <summary>
    /// The class is neither static nor sealed, but an instance would carry no data, because const
    /// members belong to the type. Callers write INIContants.Name, since C# does not allow a const
    /// to be reached through an instance.
    /// </summary>
    public class INIContants
    {
        #region INI File Constants

        //Communication Settings Constants
        public const string DeviceNumber = "Device Number";
        /// <summary>
        /// Spelling, spacing and letter case are all part of each value. The key just above keeps a
        /// space ("Device Number"), while these keys run words together ("BaudRate"), and a
        /// comparison that is exact or ordinal treats the two styles as different text.
        /// </summary>
        public const string BaudRate = "BaudRate";
        public const string DataLength = "DataLength";
        public const string Parity = "Parity";
        public const string StopBits = "StopBits";
        public const string TimeOut = "TimeOut";
        public const string Retry = "Retry";
        public const string Network = "Network";
        /// <summary>
        /// The value is upper case ("SETTINGS"), as is Notify's value ("NOTIFY"), while most
        /// neighbouring keys are mixed case. Under an ordinal comparison "SETTINGS" and "Settings"
        /// are different strings; only a case-insensitive comparison treats them as equal.
        /// </summary>
        public const string Settings = "SETTINGS";
        public const string Notify = "NOTIFY";
        /// <summary>
        /// The verbatim @ prefix changes nothing here because the literal has no backslashes. "COM
        /// Port" is a prefix of "COM Port V52", so a StartsWith match on the shorter value would
        /// also accept the longer one; only an exact comparison tells them apart.
        /// </summary>
        public const string COMPortV52 = @"COM Port V52";
        public const string COMPort = @"COM Port";
        /// <summary>
        /// The value spells out "PassThrough", while the packet keys below use the shorter form
        /// "PassThru". Text built from one spelling will not equal text built from the other.
        /// </summary>
        public const string PassThrough = "PassThrough";
        public const string TimeDelayBetweenPackets = "TimeDelayBetweenPackets";
        /// <summary>
        /// The _Normal keys pair with the unsuffixed and _PassThru keys, one name for each packet
        /// setting per mode. For example, PacketSize, PacketSize_Normal and PacketSize_PassThru are
        /// three distinct strings.
        /// </summary>
        public const string TimeDelayBetweenPackets_Normal = "TimeDelayBetweenPackets_Normal";
        public const string PacketSize_Normal = "PacketSize_Normal";
        public const string TimeDelayBetweenCommunication = "TimeDelayBetweenCommunication";
        /// <summary>
        /// The value ends with a space, "IP Address Settings ", so text compared against it must
        /// carry that trailing space too. Trimming either side before comparing would make it equal
        /// "IP Address Settings" instead.
        /// </summary>
        public const string IPAddressSettings = "IP Address Settings ";
        public const string IPAddress = "IP Address";
        public const string PortNumber = "Port Number";
        public const string OBMELIOAddress = "OBMELIO Address";
        public const string Comment = "Comment";
        public const string OtherSettings = "Other Settings";
        public const string EntryNumber = "Entry Number";
        /// <summary>
        /// The value is a whole phrase with spaces ("Always use the same IP") and must be matched
        /// character for character.
        /// </summary>
        public const string AlwaysUseTheSameIP = "Always use the same IP";
        public const string CurrentRow = "Current Row";
        public const string Ethernet = "Ethernet";
        public const string EtherType = "EtherType";
        public const string Packetization = "Packetization";
        public const string PacketSize = "PacketSize";
        public const string PacketSizePassThru = "PacketSize_PassThru";
        public const string PacketDelay = "PacketDelay";
        /// <summary>
        /// The member name ends in "Passthru", but the value ends in "_PassThru" with an underscore
        /// and a capital T, matching PacketSizePassThru's value style.
        /// </summary>
        public const string PacketDelayPassthru = "PacketDelay_PassThru";
        public const string USB = "USB";
	    public const string IsUsbCdcUsed = "IsUsbCdcUsed";
        public const string Simulation = "Simulation";
        public const string PortNo = "PortNo";
        public const string Communication = "Communication";
        public const string WatchDogTimer = "WatchDogTimer";
        public const string CommunicationPriority = "CommunicationPriority";
        public const string OnlineEdit = "OnlineEdit";
        /// <summary>
        /// Enable ("Enable") and Enabled ("Enabled") are separate keys. Neither may stand in for
        /// the other, since they differ by one trailing letter.
        /// </summary>
        public const string Enable = "Enable";
        public const string Caution001 = "Caution001";
        public const string OnlineEditCaution = "OnlineEditCaution";
        public const string Enabled = "Enabled";
        public const string WCF = "WCF";


        /// <summary>
        /// The member is named WindowId, but its value is the upper-case "WINDOWID".
        /// </summary>
        public const string WindowId = "WINDOWID";
        public const string Mode = "Mode";
        public const string DebugMode = "DebugMode";
        /// <summary>
        /// The value "IntermediateCode" shares no words with the member name
        /// SaveScriptIntermediate, so searching stored text for the member name finds nothing.
        /// </summary>
        public const string SaveScriptIntermediate = "IntermediateCode";

        public const string RungLineJumpSettings = "RungLineJumpSettings";
        public const string JumpMode = "JumpMode";

        /// <summary>
        /// File ("File") and File0 ("FILE0") differ in case as well as in the trailing digit. Do
        /// not derive one from the other by appending "0".
        /// </summary>
        public const string File = "File";
        public const string File0 = "FILE0";
        /// <summary>
        /// QATLayout and QATLAYOUT differ only in letter case. They are distinct strings under an
        /// ordinal comparison and the same string under a case-insensitive one, so the comparison
        /// used decides whether they name one entry or two.
        /// </summary>
        public const string QATLayout = "QATLayout";
        public const string QATLAYOUT = "QATLAYOUT";

        //InfoWindow Section
        public const string WINDOWS_FONT_INFO = "WINDOWS_FONT_INFO";
        /// <summary>
        /// Although these member names are upper case with underscores, their values are mixed case
        /// without underscores, e.g. FONT_NAME holds "FontName".
        /// </summary>
        public const string FONT_NAME = "FontName";
        public const string FONT_STYLE = "FontStyle";
        public const string FONT_SIZE = "FontSize";
        public const string CHARACTER_SET = "CharacterSet";
        /// <summary>
        /// The fourteen LF keys, LFHEIGHT through LFFACENAME, spell in upper case and in order the
        /// field names of the Win32 LOGFONT structure. The values are still plain strings here.
        /// </summary>
        public const string LFHEIGHT = "LFHEIGHT";
        public const string LFWIDTH = "LFWIDTH";
        public const string LFESCAPEMENT = "LFESCAPEMENT";
        public const string LFORIENTATION = "LFORIENTATION";
        public const string LFWEIGHT = "LFWEIGHT";
        public const string LFITALIC = "LFITALIC";
        public const string LFUNDERLINE = "LFUNDERLINE";
        public const string LFSTRIKEOUT = "LFSTRIKEOUT";
        public const string LFCHARSET = "LFCHARSET";
        public const string LFOUTPRECISION = "LFOUTPRECISION";
        /// <summary>
        /// The value is written "LFClIPPRECISION", with a lower-case l in the middle, so an exact
        /// match against "LFCLIPPRECISION" fails.
        /// </summary>
        public const string LFClIPPRECISION = "LFClIPPRECISION";
        public const string LFQUALITY = "LFQUALITY";
        public const string LFPITCHANDFAMILY = "LFPITCHANDFAMILY";
        public const string LFFACENAME = "LFFACENAME";

        //NV4-Attributes Section
        public const string COLORLCD_SCREENCOLOR = "NV4OPTIONS_DEFAULT_COLORLCD_SCREENCOLOR";
        /// <summary>
        /// The two screen-colour keys share the "NV4OPTIONS_DEFAULT_" prefix used by the per-part
        /// keys below. The screen-type keys that follow have no prefix.
        /// </summary>
        public const string MONOLCD_SCREENCOLOR = "NV4OPTIONS_DEFAULT_MONOLCD_SCREENCOLOR";
        public const string BASE_SCREEN = "BASE_SCREEN";
        public const string POPUP_SCREEN = "POPUP_SCREEN";
        public const string PASSWORD_INPUT_SCREEN = "PASSWORD_INPUT_SCREEN";

        /// <summary>
        /// Unlike the LCD keys, this value has no COLORLCD or MONOLCD segment. It is the prefix
        /// followed directly by "COMMON_PARTS".
        /// </summary>
        public const string NV4OPTIONS_DEFAULT_COMMON_PARTS = "NV4OPTIONS_DEFAULT_COMMON_PARTS";
        public const string SetDeviceAutomatically = "SetDeviceAutomatically";

        //COLOR LCD Section
        public const string COLORLCD_BITBUTTON = "NV4OPTIONS_DEFAULT_COLORLCD_BITBUTTON";
        /// <summary>
        /// Each colour LCD value is "NV4OPTIONS_DEFAULT_COLORLCD_" followed by the member's text
        /// after "COLORLCD_". For example, COLORLCD_WORDBUTTON gives
        /// "NV4OPTIONS_DEFAULT_COLORLCD_WORDBUTTON". The list runs to 32 keys.
        /// </summary>
        public const string COLORLCD_WORDBUTTON = "NV4OPTIONS_DEFAULT_COLORLCD_WORDBUTTON";
        public const string COLORLCD_GOTOSCREENBUTTON = "NV4OPTIONS_DEFAULT_COLORLCD_GOTOSCREENBUTTON";
        public const string COLORLCD_PRINTBUTTON = "NV4OPTIONS_DEFAULT_COLORLCD_PRINTBUTTON";
        public const string COLORLCD_KEYBUTTON = "NV4OPTIONS_DEFAULT_COLORLCD_KEYBUTTON";
        public const string COLORLCD_MULTIBUTTON = "NV4OPTIONS_DEFAULT_COLORLCD_MULTIBUTTON";
        public const string COLORLCD_KEYPAD = "NV4OPTIONS_DEFAULT_COLORLCD_KEYPAD";
        public const string COLORLCD_SELECTORSWITCH = "NV4OPTIONS_DEFAULT_COLORLCD_SELECTORSWITCH";
        public const string COLORLCD_POTENTIOMETER = "NV4OPTIONS_DEFAULT_COLORLCD_POTENTIOMETER";
        public const string COLORLCD_PILOTLAMP = "NV4OPTIONS_DEFAULT_COLORLCD_PILOTLAMP";
        public const string COLORLCD_MULTISTATELAMP = "NV4OPTIONS_DEFAULT_COLORLCD_MULTISTATELAMP";
        public const string COLORLCD_NUMERICALINPUT = "NV4OPTIONS_DEFAULT_COLORLCD_NUMERICALINPUT";
        public const string COLORLCD_CHARACTERINPUT = "NV4OPTIONS_DEFAULT_COLORLCD_CHARACTERINPUT";
        public const string COLORLCD_PICTUREDISPLAY = "NV4OPTIONS_DEFAULT_COLORLCD_PICTUREDISPLAY";
        /// <summary>
        /// The colour list has a VIDEODISPLAY key, and the mono list below has none.
        /// </summary>
        public const string COLORLCD_VIDEODISPLAY = "NV4OPTIONS_DEFAULT_COLORLCD_VIDEODISPLAY";
        public const string COLORLCD_MESSAGEDISPLAY = "NV4OPTIONS_DEFAULT_COLORLCD_MESSAGEDISPLAY";
        /// <summary>
        /// Five part types carry a second key with a "_V0203" suffix: MESSAGEDISPLAY,
        /// MESSAGESWITCHDISPLAY, DATALOGDISPLAY, CALENDAR and LINECHART. The plain key and the
        /// suffixed key are separate strings, for example "..._MESSAGEDISPLAY" and
        /// "..._MESSAGEDISPLAY_V0203".
        /// </summary>
        public const string COLORLCD_MESSAGEDISPLAY_V0203 = "NV4OPTIONS_DEFAULT_COLORLCD_MESSAGEDISPLAY_V0203";
        public const string COLORLCD_MESSAGESWITCHDISPLAY = "NV4OPTIONS_DEFAULT_COLORLCD_MESSAGESWITCHDISPLAY";
        public const string COLORLCD_MESSAGESWITCHDISPLAY_V0203 = "NV4OPTIONS_DEFAULT_COLORLCD_MESSAGESWITCHDISPLAY_V0203";
        public const string COLORLCD_ALARMLISTDISPLAY = "NV4OPTIONS_DEFAULT_COLORLCD_ALARMLISTDISPLAY";
        public const string COLORLCD_ALARMLOGDISPLAY = "NV4OPTIONS_DEFAULT_COLORLCD_ALARMLOGDISPLAY";
        public const string COLORLCD_DATALOGDISPLAY = "NV4OPTIONS_DEFAULT_COLORLCD_DATALOGDISPLAY";
        public const string COLORLCD_DATALOGDISPLAY_V0203 = "NV4OPTIONS_DEFAULT_COLORLCD_DATALOGDISPLAY_V0203";
        public const string COLORLCD_NUMERICALDISPLAY = "NV4OPTIONS_DEFAULT_COLORLCD_NUMERICALDISPLAY";
        public const string COLORLCD_CALENDAR = "NV4OPTIONS_DEFAULT_COLORLCD_CALENDAR";
        public const string COLORLCD_CALENDAR_V0203 = "NV4OPTIONS_DEFAULT_COLORLCD_CALENDAR_V0203";
        public const string COLORLCD_BARCHART = "NV4OPTIONS_DEFAULT_COLORLCD_BARCHART";
        public const string COLORLCD_LINECHART = "NV4OPTIONS_DEFAULT_COLORLCD_LINECHART";
        public const string COLORLCD_LINECHART_V0203 = "NV4OPTIONS_DEFAULT_COLORLCD_LINECHART_V0203";
        public const string COLORLCD_PIECHART = "NV4OPTIONS_DEFAULT_COLORLCD_PIECHART";
        public const string COLORLCD_METER = "NV4OPTIONS_DEFAULT_COLORLCD_METER";
        /// <summary>
        /// QRCODEDISPLAY exists only for colour LCD. Its margin options use the two QRCODE_ keys
        /// near the end of this region.
        /// </summary>
        public const string COLORLCD_QRCODEDISPLAY = "NV4OPTIONS_DEFAULT_COLORLCD_QRCODEDISPLAY";

        //MONO LCD Section
        public const string MONOLCD_BITBUTTON = "NV4OPTIONS_DEFAULT_MONOLCD_BITBUTTON";
        /// <summary>
        /// The mono list mirrors the colour list with "MONOLCD" in place of "COLORLCD". It has 30
        /// keys, the colour list's 32 minus VIDEODISPLAY and QRCODEDISPLAY, and it has the same
        /// five _V0203 variants.
        /// </summary>
        public const string MONOLCD_WORDBUTTON = "NV4OPTIONS_DEFAULT_MONOLCD_WORDBUTTON";
        public const string MONOLCD_GOTOSCREENBUTTON = "NV4OPTIONS_DEFAULT_MONOLCD_GOTOSCREENBUTTON";
        public const string MONOLCD_PRINTBUTTON = "NV4OPTIONS_DEFAULT_MONOLCD_PRINTBUTTON";
        public const string MONOLCD_KEYBUTTON = "NV4OPTIONS_DEFAULT_MONOLCD_KEYBUTTON";
        public const string MONOLCD_MULTIBUTTON = "NV4OPTIONS_DEFAULT_MONOLCD_MULTIBUTTON";
        public const string MONOLCD_KEYPAD = "NV4OPTIONS_DEFAULT_MONOLCD_KEYPAD";
        public const string MONOLCD_SELECTORSWITCH = "NV4OPTIONS_DEFAULT_MONOLCD_SELECTORSWITCH";
        public const string MONOLCD_POTENTIOMETER = "NV4OPTIONS_DEFAULT_MONOLCD_POTENTIOMETER";
        public const string MONOLCD_PILOTLAMP = "NV4OPTIONS_DEFAULT_MONOLCD_PILOTLAMP";
        public const string MONOLCD_MULTISTATELAMP = "NV4OPTIONS_DEFAULT_MONOLCD_MULTISTATELAMP";
        public const string MONOLCD_NUMERICALINPUT = "NV4OPTIONS_DEFAULT_MONOLCD_NUMERICALINPUT";
        public const string MONOLCD_CHARACTERINPUT = "NV4OPTIONS_DEFAULT_MONOLCD_CHARACTERINPUT";
        public const string MONOLCD_PICTUREDISPLAY = "NV4OPTIONS_DEFAULT_MONOLCD_PICTUREDISPLAY";
        public const string MONOLCD_MESSAGEDISPLAY = "NV4OPTIONS_DEFAULT_MONOLCD_MESSAGEDISPLAY";
        /// <summary>
        /// Same _V0203 pairing as the colour list, so MONOLCD_MESSAGEDISPLAY and
        /// MONOLCD_MESSAGEDISPLAY_V0203 are two keys.
        /// </summary>
        public const string MONOLCD_MESSAGEDISPLAY_V0203 = "NV4OPTIONS_DEFAULT_MONOLCD_MESSAGEDISPLAY_V0203";
        public const string MONOLCD_MESSAGESWITCHDISPLAY = "NV4OPTIONS_DEFAULT_MONOLCD_MESSAGESWITCHDISPLAY";
        public const string MONOLCD_MESSAGESWITCHDISPLAY_V0203 = "NV4OPTIONS_DEFAULT_MONOLCD_MESSAGESWITCHDISPLAY_V0203";
        public const string MONOLCD_ALARMLISTDISPLAY = "NV4OPTIONS_DEFAULT_MONOLCD_ALARMLISTDISPLAY";
        public const string MONOLCD_ALARMLOGDISPLAY = "NV4OPTIONS_DEFAULT_MONOLCD_ALARMLOGDISPLAY";
        public const string MONOLCD_DATALOGDISPLAY = "NV4OPTIONS_DEFAULT_MONOLCD_DATALOGDISPLAY";
        public const string MONOLCD_DATALOGDISPLAY_V0203 = "NV4OPTIONS_DEFAULT_MONOLCD_DATALOGDISPLAY_V0203";
        public const string MONOLCD_NUMERICALDISPLAY = "NV4OPTIONS_DEFAULT_MONOLCD_NUMERICALDISPLAY";
        public const string MONOLCD_CALENDAR = "NV4OPTIONS_DEFAULT_MONOLCD_CALENDAR";
        public const string MONOLCD_CALENDAR_V0203 = "NV4OPTIONS_DEFAULT_MONOLCD_CALENDAR_V0203";
        public const string MONOLCD_BARCHART = "NV4OPTIONS_DEFAULT_MONOLCD_BARCHART";
        public const string MONOLCD_LINECHART = "NV4OPTIONS_DEFAULT_MONOLCD_LINECHART";
        public const string MONOLCD_LINECHART_V0203 = "NV4OPTIONS_DEFAULT_MONOLCD_LINECHART_V0203";
        public const string MONOLCD_PIECHART = "NV4OPTIONS_DEFAULT_MONOLCD_PIECHART";
        public const string MONOLCD_METER = "NV4OPTIONS_DEFAULT_MONOLCD_METER";

        //Common Contants
        public const string IMAGE = "IMAGE";
        /// <summary>
        /// The OFF_ and ON_ groups match key for key in foreground colour, background colour and
        /// pattern. ON_FLASH has no OFF_ counterpart here.
        /// </summary>
        public const string OFF_FOREGROUND_COLOR = "OFF_FOREGROUND_COLOR";
        public const string OFF_BACKGROUND_COLOR = "OFF_BACKGROUND_COLOR";
        public const string OFF_PATTERN = "OFF_PATTERN";
        public const string ON_FOREGROUND_COLOR = "ON_FOREGROUND_COLOR";
        public const string ON_BACKGROUND_COLOR = "ON_BACKGROUND_COLOR";
        public const string ON_PATTERN = "ON_PATTERN";
        public const string ON_FLASH = "ON_FLASH";

        /// <summary>
        /// The value "FONT" differs only in case from Font's value "Font" in the WindLDR region. It
        /// also differs from FONT_NAME's "FontName", so the three keys are not interchangeable.
        /// </summary>
        public const string FONT_CAP = "FONT";
        /// <summary>
        /// WIDTH_CAP ("WIDTH") and HEIGHT_CAP ("HEIGHT") differ only in case from Width ("Width")
        /// and Height ("Height") further down. An ordinal comparison keeps them apart; a
        /// case-insensitive one does not.
        /// </summary>
        public const string WIDTH_CAP = "WIDTH";
        public const string HEIGHT_CAP = "HEIGHT";
        public const string KNOB_COLOR = "KNOB_COLOR";
        public const string SLIDER_COLOR = "SLIDER_COLOR";
        public const string PLATE_COLOR = "PLATE_COLOR";
        public const string NOT_DISPLAY_IMAGE = "NOT_DISPLAY_IMAGE";
        public const string STATE = "STATE";
        public const string OFF_IMAGE = "OFF_IMAGE";
        /// <summary>
        /// These unprefixed keys are the tails of the OFF_ and ON_ keys above; for example, "ON_"
        /// plus FOREGROUND_COLOR's value equals ON_FOREGROUND_COLOR's value.
        /// </summary>
        public const string FOREGROUND_COLOR = "FOREGROUND_COLOR";
        public const string BACKGROUND_COLOR = "BACKGROUND_COLOR";
        public const string PATTERN = "PATTERN";
        public const string FLASH = "FLASH";

        /// <summary>
        /// LINE_COLOR_ONOFF begins with the full value of LINE_COLOR, so a prefix match on
        /// "LINE_COLOR" accepts both.
        /// </summary>
        public const string LINE_COLOR_ONOFF = "LINE_COLOR_ONOFF";
        public const string LINE_COLOR = "LINE_COLOR";

        //Bar Chart & Line Chart
        public const string SPACE_BETWEEN_BARS = "SPACE_BETWEEN_BARS";

        //Bar Chart & Line Chart & Pie Chart
        public const string BAR_SCALE_FONT = "BAR_SCALE_FONT";
        /// <summary>
        /// The bar and line font keys share endings: "BAR_SCALE_FONT" and "LINE_SCALE_FONT" differ
        /// only in their first word, and "LINE_LABEL_FONT" ends with the same "LABEL_FONT" as the
        /// LABEL_FONT key below.
        /// </summary>
        public const string BAR_LABEL_FONT = "BAR_LABEL_FONT";
        public const string LINE_SCALE_FONT = "LINE_SCALE_FONT";
        /// <summary>
        /// LINE_SCALE_STAMP_FONT is separate from LINE_SCALE_FONT even though one value contains
        /// the other's opening "LINE_SCALE_".
        /// </summary>
        public const string LINE_SCALE_STAMP_FONT = "LINE_SCALE_STAMP_FONT";
        public const string LINE_LABEL_FONT = "LINE_LABEL_FONT";
        public const string LINE_DATE_TIME_CURSOR_FONT = "LINE_DATE_TIME_CURSOR_FONT";

        //Numerical Display & Meter
        public const string SCALE_FONT = "SCALE_FONT";

        //Calender & Numerical Display
        public const string DATE_AND_TIME_DATA_FONT = "DATE_AND_TIME_DATA_FONT";
        /// <summary>
        /// DATE_TIME_CURSOR_FONT is the line-chart key LINE_DATE_TIME_CURSOR_FONT without its
        /// "LINE_" prefix. The two are distinct keys.
        /// </summary>
        public const string LABEL_FONT = "LABEL_FONT";
        public const string DATE_TIME_CURSOR_FONT = "DATE_TIME_CURSOR_FONT";

        //Meter
        public const string NEEDLE_COLOR = "NEEDLE_COLOR";
        /// <summary>
        /// The FLANGE_ keys follow the same foreground, background and pattern triple as the OFF_
        /// and ON_ keys.
        /// </summary>
        public const string FLANGE_FOREGROUND_COLOR = "FLANGE_FOREGROUND_COLOR";
        public const string FLANGE_BACKGROUND_COLOR = "FLANGE_BACKGROUND_COLOR";
        public const string FLANGE_PATTERN = "FLANGE_PATTERN";

        //Bit Button
        public const string SWITCH_FOREGROUND_COLOR = "SWITCH_FOREGROUND_COLOR";
        /// <summary>
        /// Same triple with a SWITCH_ prefix. The button keys below use a BUTTON_ prefix with the
        /// same three endings.
        /// </summary>
        public const string SWITCH_BACKGROUND_COLOR = "SWITCH_BACKGROUND_COLOR";
        public const string SWITCH_PATTERN = "SWITCH_PATTERN";

        //Numerical Display
        public const string BUTTON_FOREGROUND_COLOR = "BUTTON_FOREGROUND_COLOR";
        public const string BUTTON_BACKGROUND_COLOR = "BUTTON_BACKGROUND_COLOR";
        public const string BUTTON_PATTERN = "BUTTON_PATTERN";

        //V0203 Values
        public const string WindO_I_NV4_Option = "WindO/I-NV4-Option";

        //WindO/I-NV4 Option
        public const string QRCODE_ADD_MARGION = "QRCODE_ADD_MARGION";
        /// <summary>
        /// The values keep the spelling "MARGION" exactly as written, so text compared with them
        /// must use that spelling and not "MARGIN".
        /// </summary>
        public const string QRCODE_MARGION = "QRCODE_MARGION";
        #endregion


        #region WindLDR INI Constants

        /// <summary>
        /// The second region's values are a mix of plain key names and status-bar or menu item
        /// identifiers. The identifiers begin with btnStbr, lblStbr, btnStb or btnMenu.
        /// </summary>
        public const string StatusBarState = "StatusBarState";
        public const string RibbonState = "RibbonState";

        /// <summary>
        /// The value includes a space ("Default PLC").
        /// </summary>
        public const string DefaultPLC = "Default PLC";
        /// <summary>
        /// The singular value "RecentlyUsedInstruction" is a prefix of both the plural value and
        /// the _PLC value, so only exact comparison separates the three.
        /// </summary>
        public const string RecentlyUsedInstructions = "RecentlyUsedInstructions";
        public const string RecentlyUsedInstruction = "RecentlyUsedInstruction";
        public const string RecentlyUsedInstructions_PLC = "RecentlyUsedInstructions_PLC";

        /// <summary>
        /// Button-style identifiers start with "btnStbr". The LED entries below start with
        /// "lblStbr", as does the mode entry "lblStbrMode".
        /// </summary>
        public const string PLCSelectionMain = "btnStbrPLCSelection";
        public const string CommunicationSettings = "btnStbrCommunicationSettings";
        public const string NetworkSettings = "btnStbrNetworkSettings";
        public const string ApplicationMode = "lblStbrMode";
        public const string MonitorNotation = "btnStbrMonitorNotation";
        public const string RunStopStatus = "btnStbrRunStopStatus";
        public const string TimerCounterChangeStatus = "btnStbrTimerCounterChangeStatus";
        public const string PLCGeneralError = "btnStbrPLCGeneralAndError";
        /// <summary>
        /// The four LED identifiers follow the "lblStbr" + name + "LED" form, e.g. "lblStbrRunLED".
        /// PowerLED is the one whose value, "lblStbrPowerLED", repeats its member name.
        /// </summary>
        public const string PowerLED = "lblStbrPowerLED";
        public const string PLCRunLED = "lblStbrRunLED";
        public const string PLCErrLED = "lblStbrErrLED";
        public const string PLCStatLED = "lblStbrStatLED";

        /// <summary>
        /// Rung, line and column positions each get their own identifier, with the form "lblStbr" +
        /// part + "Position".
        /// </summary>
        public const string CursorRungPosition = "lblStbrRungPosition";
        public const string CursorLinePosition = "lblStbrLinePosition";
        public const string CursorColumnPosition = "lblStbrColumnPosition";

        /// <summary>
        /// The member Zoom holds "btnStbrStatusbarZoom". The plain text "Zoom" is held by
        /// ZoomButton further down, so the two names must not be confused.
        /// </summary>
        public const string Zoom = "btnStbrStatusbarZoom";
        public const string ZoomSlider = "btnStbrZoomSlider";

        /// <summary>
        /// The value begins "btnStb" without the "r" carried by the other status-bar button
        /// identifiers. It must be referenced through this constant rather than rebuilt from the
        /// "btnStbr" pattern.
        /// </summary>
        public const string ForceIO = "btnStbForceIO";

        /// <summary>
        /// These two start with "btnMenu", not "btnStbr". RecentlyUsedFunctionBlocks, which
        /// follows, is a plain key with no prefix.
        /// </summary>
        public const string SnapToGrid = "btnMenuSnapToGrid";
        public const string GridSettings = "btnMenuGridSettings";
        public const string RecentlyUsedFunctionBlocks = "RecentlyUsedFunctionBlocks";


        /// <summary>
        /// Display names a group. The four window names after it are single words with no spaces.
        /// </summary>
        public const string Display = "Display";
        public const string ProjectExplorer = "ProjectExplorer";
        public const string ToolboxWindow = "ToolboxWindow";
        public const string InfoWindow = "InfoWindow";
        public const string TagCommentEditorWindow = "TagCommentEditorWindow";

        /// <summary>
        /// The ladder view keys are spaced, mixed-case phrases such as "Ladder Diagram", and must
        /// match exactly, spaces included.
        /// </summary>
        public const string LadderDiagram = "Ladder Diagram";
        public const string RungComment = "Rung Comment";
        public const string Mnemonics = "Mnemonics";
        public const string MachineCode = "Machine Code";
        public const string CommentLines = "Comment Lines";
        public const string LadderSeparatorLines = "Ladder Separator Lines";
        public const string LineWidth = "Line Width";
        public const string RungSeparatorLines = "Rung Separator Lines";
        public const string CommentWidth = "Comment Width";
        public const string ShowTagName = "Show Tag Name";
        public const string ShowAllocationNumber = "Show Allocation Number";
        /// <summary>
        /// "RPR Fixed" and "RPR Column" share the "RPR " prefix and are separate keys.
        /// </summary>
        public const string RPRFixed = "RPR Fixed";
        public const string RPRColumn = "RPR Column";
        public const string ContinuousRung = "Continuous Rung";

        /// <summary>
        /// The colour keys are joined words with a "Color" ending. Note the capital G in
        /// "BackGroundColor", which differs from "BackgroundColor" under an ordinal comparison.
        /// </summary>
        public const string BackGroundColor = "BackGroundColor";
        public const string RungNumbersColor = "RungNumbersColor";
        public const string LineColor = "LineColor";
        public const string LineNumberColor = "LineNumberColor";
        public const string CursorBorderColor = "CursorBorderColor";
        public const string CursorBackColor = "CursorBackColor";
        public const string TestColor = "TestColor";
        public const string DeviceAddressColor = "DeviceAddressColor";
        public const string MonitoredValueColor = "MonitoredValueColor";
        public const string MonitorHighlightColor = "MonitorHighlightColor";
        public const string OnlineEditHighlightColor = "OnlineEditHighlightColor";
        public const string SimulationHighlightColor = "SimulationHighlightColor";


        /// <summary>
        /// The four dialog geometry keys share the "Rung Comment Dialog " prefix and end in Width,
        /// Height, X Position and Y Position.
        /// </summary>
        public const string RungCommentDialogWidth = "Rung Comment Dialog Width";
        public const string RungCommentDialogHeight = "Rung Comment Dialog Height";
        public const string RungCommentDialogXPosition = "Rung Comment Dialog X Position";
        public const string RungCommentDialogYPosition = "Rung Comment Dialog Y Position";

        /// <summary>
        /// The dock-state keys follow the form window name + "DockState". CRWindow, just after, is
        /// the name on its own.
        /// </summary>
        public const string ToolboxDockState = "ToolboxDockState";
        public const string ProjectWindowDockState = "ProjectWindowDockState";
        public const string TCEWindowDockState = "TCEWindowDockState";
        public const string CRWindowDockState = "CRWindowDockState";

        public const string CRWindow = "CRWindow";

        /// <summary>
        /// "Decimal" and "ModbusHex" are two separate keys.
        /// </summary>
        public const string Decimal = "Decimal";
        public const string ModbusHex = "ModbusHex";

        /// <summary>
        /// Each dialog key ends in "DialogState", with the dialog's name in front.
        /// </summary>
        public const string EmailEditorDialogState = "EmailEditorDialogState";
        public const string EmailAddressBookDialogState = "EmailAddressBookDialogState";
        public const string DuplicateEmailDialogState = "DuplicateEmailDialogState";

        public const string DataRegisterAllocationDialogState = "DataRegisterAllocationDialogState";
        public const string FactoryReset = "FactoryReset";

        /// <summary>
        /// DataFileManagerFileUpload and UploadDir are separate keys; the second is the short
        /// "UploadDir".
        /// </summary>
        public const string DataFileManagerFileUpload = "DataFileManagerFileUpload";
        public const string UploadDir = "UploadDir";

        public const string ScriptFunctionList = "ScriptFunctionList";

        /// <summary>
        /// WindLDROptions and ThemeColor are plain joined-word keys.
        /// </summary>
        public const string WindLDROptions = "WindLDROptions";
        public const string ThemeColor = "ThemeColor";

        /// <summary>
        /// The value is spelled "ScreeTipStyle", one letter short of the member name, so searching
        /// for "ScreenTipStyle" will not find it.
        /// </summary>
        public const string ScreenTipStyle = "ScreeTipStyle";
        public const string BackupFileLocation = "BackupFileLocation";

        public const string SelectedLanguage = "SelectedLanguage";
        /// <summary>
        /// The member says visibility but the value says hiding ("HideTagColumnInTCE"). Search by
        /// the value text.
        /// </summary>
        public const string TagColumnVisibility = "HideTagColumnInTCE";
        public const string IMEDisable = "IMEDisable";

        public const string ValidateHostName = "ValidateHostName";
        public const string ValidateEmailAddress = "ValidateEmailAddress";
        /// <summary>
        /// This value drops the underscore ("AutoCommentImportForSDRSIR"), while the three keys
        /// after it keep "AutoCommentImport_" followed by a suffix.
        /// </summary>
        public const string AutoCommentImport_SDRSIR = "AutoCommentImportForSDRSIR";
        public const string AutoCommentImport_NewProject = "AutoCommentImport_NewProject";
        public const string AutoCommentImport_OpenUploadProject = "AutoCommentImport_OpenUploadProject";
        public const string AutoCommentImport_PLCTypeChange = "AutoCommentImport_PLCTypeChange";

        /// <summary>
        /// Preferences and Font precede the font attribute keys. FontType's value is "Italic", and
        /// Underline's value is "UnderLine" with a capital L.
        /// </summary>
        public const string Preferences = "Preferences";
        public const string Font = "Font";
        public const string FaceName = "FaceName";
        public const string FontType = "Italic";
        public const string Bold = "Bold";
        public const string Underline = "UnderLine";
        public const string Coil = "Coil";
        public const string Height = "Height";
        public const string Width = "Width";

        /// <summary>
        /// DateFormat and TimeFormat are separate joined-word keys.
        /// </summary>
        public const string DateFormat = "DateFormat";
        public const string TimeFormat = "TimeFormat";

        /// <summary>
        /// "BatchMonitor" is a prefix of both BatchMonitorType and BatchMonitorNum, so only an
        /// exact match separates the three.
        /// </summary>
        public const string BatchMonitor = "BatchMonitor";
        public const string BatchMonitorType = "BatchMonitorType";
        public const string BatchMonitorNum = "BatchMonitorNum";
        public const string Monitor = "Monitor";
        public const string BatchComment = "BatchComment";
        /// <summary>
        /// The download dialog keys are spaced phrases such as "Download To Plc", with "Plc" in
        /// mixed case.
        /// </summary>
        public const string ProgramDownloadDialog = "Program Download Dialog";
        public const string DownloadToPlc = "Download To Plc";
        public const string AutoStart = "Auto Start";
        public const string KeepOutput = "Keep Output";
        public const string DownloadComment = "Download Comment";
        public const string OperandClear = "Operand Clear";
        public const string OperandWrite = "Operand Write";
        public const string SuspendForce = "Suspend Force";
        public const string DownloadSystemProgram = "Download System Program";
        /// <summary>
        /// The selected-system-program keys end in "Selected System Program", with a model name in
        /// front.
        /// </summary>
        public const string Fc5aBrickSelectedSystem = "FC5A Brick Selected System Program";
        public const string Fc5aBookSelectedSystem = "FC5A Book Selected System Program";

        public const string Fc5aBookEthernetSelectedSystem = "FC5A Book Ethernet Selected System Program";
        public const string Ft1a12SelectedSystem = "FT1A-12 Selected System Program";
        /// <summary>
        /// The value contains slashes and a hyphen ("FT1A-24/40/48 ..."), and a comparison of it
        /// must keep them.
        /// </summary>
        public const string Ft1aOtherSelectedSystem = "FT1A-24/40/48 Selected System Program";
        public const string SystemDownloadBaudrate = "System Download Baudrate";
        public const string TemperatureModule = "Temperature Module";
        /// <summary>
        /// The comment-download keys start with "Comment Download " and end in one word. The
        /// text-object key ends in "Text", and the e-mail key ends in "EmailAddressBook".
        /// </summary>
        public const string CommentDownloadTagsComments = "Comment Download TagsComments";
        public const string CommentDownloadRungComments = "Comment Download RungComments";
        public const string CommentDownloadRungCommentFormats = "Comment Download RungCommentFormats";
        public const string CommentDownloadCustomMonitors = "Comment Download CustomMonitors";
        public const string CommentDownloadFileName = "Comment Download FileName";
        public const string CommentDownloadBookmarks = "Comment Download Bookmarks";
        public const string CommentDownloadRemoteHostList = "Comment Download RemoteHostList";
        public const string CommentDownloadTextObject = "Comment Download Text";
        public const string CommentDownloadE_mailAddressBook = "Comment Download EmailAddressBook";


        /// <summary>
        /// "Program Upload Dialog" and "Program Upload Settings" are separate keys with a shared
        /// prefix.
        /// </summary>
        public const string ProgramUploadDialog = "Program Upload Dialog";
        public const string ProgramUploadSettings = "Program Upload Settings";
        public const string ProgramTransferMode = "Program Transfer Mode";
        public const string OperandReadAfterUpload = "Operand Read After Upload";
        /// <summary>
        /// These model values are written without spaces ("FC5ABrick"), while the download keys
        /// above spell the models with spaces ("FC5A Brick ...").
        /// </summary>
        public const string FC5ABookEthernet = "FC5ABookEthernet";
        public const string FC5ABrick = "FC5ABrick";
        public const string FC5ABook = "FC5ABook";
        /// <summary>
        /// The values are the short forms "DownloadWeb" and "UploadWeb", not the member names.
        /// </summary>
        public const string DownloadUserWebPage = "DownloadWeb";
        public const string UploadUserWebPage = "UploadWeb";
        public const string SynchronizePlcClock = "Synchronize PLC Clock";

        /// <summary>
        /// The value mixes a space and underscores ("Comment Download_Exclude_SDR_SIR"), unlike the
        /// all-spaced comment-download keys above.
        /// </summary>
        public const string CommentDownloadExcludeSDR_SIR = "Comment Download_Exclude_SDR_SIR";

        /// <summary>
        /// ZoomButton holds the plain "Zoom", and ZoomScale extends it to "ZoomScale".
        /// </summary>
        public const string ZoomButton = "Zoom";
        public const string ZoomScale = "ZoomScale";

        /// <summary>
        /// ErrorLog, LogFileName and MaxLogFileSize are separate keys. PrintSettings starts the
        /// print keys that follow.
        /// </summary>
        public const string ErrorLog = "ErrorLog";
        public const string LogFileName = "LogFileName";
        public const string MaxLogFileSize = "MaxLogFileSize";
        public const string PrintSettings = "PrintSettings";

        /// <summary>
        /// The four margin keys take the form "LadderListMargin" + side.
        /// </summary>
        public const string LadderListMarginLeft = "LadderListMarginLeft";
        public const string LadderListMarginRight = "LadderListMarginRight";
        public const string LadderListMarginTop = "LadderListMarginTop";
        public const string LadderListMarginBottom = "LadderListMarginBottom";
        public const string PrintRungNumbers = "PrintRungNumbers";
        public const string FitToRungWidth = "FitToRungWidth";
        public const string AdjustTo = "AdjustTo";
        /// <summary>
        /// PrintZoomFactor and ScalingOptionSelected are separate from FitToRungWidth and AdjustTo,
        /// with one key for each scaling detail.
        /// </summary>
        public const string PrintZoomFactor = "PrintZoomFactor";
        public const string ScalingOptionSelected = "ScalingOptionSelected";
        public const string FBDPrintSettings = "FBDPrintSettings";
        public const string DeleteBlankPages = "DeleteBlankPages";
        /// <summary>
        /// Footer keys take the form "FooterColumn1_" + index, for indexes 1 to 3.
        /// </summary>
        public const string FooterColumn1_1 = "FooterColumn1_1";
        public const string FooterColumn1_2 = "FooterColumn1_2";
        public const string FooterColumn1_3 = "FooterColumn1_3";

        /* PID Monitor param Start */
        public const string PIDMonitorPVChart = "PIDMonitorPVChart";
        /// <summary>
        /// Chart traces pair a "Chart" key with a "Color" key per trace, e.g. PIDMonitorPVChart
        /// with PIDMonitorPVColor. The traces are PV, SP, MV, high alarm and low alarm.
        /// </summary>
        public const string PIDMonitorPVColor = "PIDMonitorPVColor";
        public const string PIDMonitorSPChart = "PIDMonitorSPChart";
        public const string PIDMonitorSPColor = "PIDMonitorSPColor";
        public const string PIDMonitorMVChart = "PIDMonitorMVChart";
        public const string PIDMonitorMVColor = "PIDMonitorMVColor";
        public const string PIDMonitorHighAlarmChart = "PIDMonitorHighAlarmChart";
        public const string PIDMonitorHighAlarmColor = "PIDMonitorHighAlarmColor";
        public const string PIDMonitorLowAlarmChart = "PIDMonitorLowAlarmChart";
        public const string PIDMonitorLowAlarmColor = "PIDMonitorLowAlarmColor";
        /// <summary>
        /// The value is spelled "PIDMonitorAutoScalling" with a double l and must be matched as
        /// written.
        /// </summary>
        public const string PIDMonitorAutoScalling = "PIDMonitorAutoScalling";
        public const string PIDMonitorMaximumValue = "PIDMonitorMaximumValue";
        public const string PIDMonitorMinimumValue = "PIDMonitorMinimumValue";
        /// <summary>
        /// The display-visibility keys take the form "PIDMonitor" + item + "Visible".
        /// "PIDMonitorPVisible" (P term) and "PIDMonitorPVVisible" (PV) differ by one letter.
        /// </summary>
        public const string PIDMonitorPVVisible = "PIDMonitorPVVisible";
        public const string PIDMonitorMVVisible = "PIDMonitorMVVisible";
        public const string PIDMonitorOperatingStatusVisible = "PIDMonitorOperatingStatusVisible";
        public const string PIDMonitorHighAlarmValueVisible = "PIDMonitorHighAlarmValueVisible";
        public const string PIDMonitorLowAlarmValueVisible = "PIDMonitorLowAlarmValueVisible";
        public const string PIDMonitorSamplingPeriodVisible = "PIDMonitorSamplingPeriodVisible";
        public const string PIDMonitorControlModeVisible = "PIDMonitorControlModeVisible";
        public const string PIDMonitorSPVisible = "PIDMonitorSPVisible";
        public const string PIDMonitorPVisible = "PIDMonitorPVisible";
        public const string PIDMonitorIVisible = "PIDMonitorIVisible";
        public const string PIDMonitorDVisible = "PIDMonitorDVisible";
        public const string PIDMonitorDerivativeGainVisible = "PIDMonitorDerivativeGainVisible";
        public const string PIDMonitorARWVisible = "PIDMonitorARWVisible";
        public const string PIDMonitorATBiasVisible = "PIDMonitorATBiasVisible";
        public const string PIDMonitorMVUpperLimitVisible = "PIDMonitorMVUpperLimitVisible";
        public const string PIDMonitorMVLowerLimitVisible = "PIDMonitorMVLowerLimitVisible";
        public const string PIDMonitorMVRateOfChangeVisible = "PIDMonitorMVRateOfChangeVisible";
        public const string PIDMonitorManualMVVisible = "PIDMonitorManualMVVisible";
        /// <summary>
        /// This value contains a percent sign ("PIDMonitorMV%Visible"), unlike its member name. Any
        /// formatting or escaping applied to key text must leave it intact.
        /// </summary>
        public const string PIDMonitorMVPercentageVisible = "PIDMonitorMV%Visible";
        public const string PIDMonitorMVAnalogVisible = "PIDMonitorMVAnalogVisible";
        public const string PIDMonitorPOffsetVisible = "PIDMonitorPOffsetVisible";
        public const string PIDMonitorControlPeriodVisible = "PIDMonitorControlPeriodVisible";
        public const string PIDMonitorControlActionVisible = "PIDMonitorControlActionVisible";
        public const string PIDMonitorAutoManualModeVisible = "PIDMonitorAutoManualModeVisible";
        public const string PIDMonitorMVLimitEnableVisible = "PIDMonitorMVLimitEnableVisible";
        public const string PIDMonitorHighAlarmOutputVisible = "PIDMonitorHighAlarmOutputVisible";
        public const string PIDMonitorLowAlarmOutputVisible = "PIDMonitorLowAlarmOutputVisible";
        public const string PIDMonitorControlOutputVisible = "PIDMonitorControlOutputVisible";
        public const string PIDMonitorATExecutionVisible = "PIDMonitorATExecutionVisible";
        public const string PIDMonitorATCompleteOutputVisible = "PIDMonitorATCompleteOutputVisible";
        /// <summary>
        /// The plot count and the interval are the two PID monitor keys without a "Visible" ending.
        /// </summary>
        public const string PIDMonitorNumberOfPlot = "PIDMonitorNumberOfPlot";
        public const string PIDMonitorInterval = "PIDMonitorInterval";

        /// <summary>
        /// Alarms 3 to 6 each get four keys of the form "PIDMonitorAlarm" + n + item + "Visible".
        /// For example, n = 5 with item Hysteresis gives "PIDMonitorAlarm5HysteresisVisible".
        /// </summary>
        public const string PIDMonitorAlarm3TypeVisible = "PIDMonitorAlarm3TypeVisible";
        public const string PIDMonitorAlarm3ValueVisible = "PIDMonitorAlarm3ValueVisible";
        public const string PIDMonitorAlarm3HysteresisVisible = "PIDMonitorAlarm3HysteresisVisible";
        public const string PIDMonitorAlarm3DelayTimeVisible = "PIDMonitorAlarm3DelayTimeVisible";

        public const string PIDMonitorAlarm4TypeVisible = "PIDMonitorAlarm4TypeVisible";
        public const string PIDMonitorAlarm4ValueVisible = "PIDMonitorAlarm4ValueVisible";
        public const string PIDMonitorAlarm4HysteresisVisible = "PIDMonitorAlarm4HysteresisVisible";
        public const string PIDMonitorAlarm4DelayTimeVisible = "PIDMonitorAlarm4DelayTimeVisible";

        public const string PIDMonitorAlarm5TypeVisible = "PIDMonitorAlarm5TypeVisible";
        public const string PIDMonitorAlarm5ValueVisible = "PIDMonitorAlarm5ValueVisible";
        public const string PIDMonitorAlarm5HysteresisVisible = "PIDMonitorAlarm5HysteresisVisible";
        public const string PIDMonitorAlarm5DelayTimeVisible = "PIDMonitorAlarm5DelayTimeVisible";

        public const string PIDMonitorAlarm6TypeVisible = "PIDMonitorAlarm6TypeVisible";
        public const string PIDMonitorAlarm6ValueVisible = "PIDMonitorAlarm6ValueVisible";
        public const string PIDMonitorAlarm6HysteresisVisible = "PIDMonitorAlarm6HysteresisVisible";
        public const string PIDMonitorAlarm6DelayTimeVisible = "PIDMonitorAlarm6DelayTimeVisible";

        /// <summary>
        /// The output keys complete each of alarms 3 to 6 with a fifth key, "PIDMonitorAlarm" + n +
        /// "OutputVisible", e.g. n = 6 gives "PIDMonitorAlarm6OutputVisible".
        /// </summary>
        public const string PIDMonitorAlarm3OutputVisible = "PIDMonitorAlarm3OutputVisible";
        public const string PIDMonitorAlarm4OutputVisible = "PIDMonitorAlarm4OutputVisible";
        public const string PIDMonitorAlarm5OutputVisible = "PIDMonitorAlarm5OutputVisible";
        public const string PIDMonitorAlarm6OutputVisible = "PIDMonitorAlarm6OutputVisible";

        /* PID Monitor param End */

        #endregion
    }
}

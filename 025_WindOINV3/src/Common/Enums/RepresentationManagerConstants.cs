using System;
using System.Collections.Generic;

namespace WindOINV3.Common.Enums
{
    /// <summary>
    /// Constants used by the Representation Manager
    /// </summary>
    public class RepresentationManagerConstants
    {
        #region Constants

        /// <summary>
        /// Numbering for image shape names starts here. Picture shapes start at
        /// PICTURE_SHAPE_NAME_START (32000), so the two ranges stay apart only while image shape
        /// numbers stay below 32000.
        /// </summary>
        public const int IMAGE_SHAPE_NAME_START = 200;

        /// <summary>
        /// These shape type numbers share one sequence with HORIZONTAL (6), VERTICAL (7) and
        /// NUMERICAL (8) further down. A new type needs a value none of them already uses.
        /// </summary>
        public const int RECTANGLE = 1;
        public const int STANDARD = 4;
        public const int COMPLEX = 5;

        /// <summary>
        /// These element IDs share one sequence with SWITCH_ID (6) further down. Keep the values
        /// unique across both lists.
        /// </summary>
        public const int BOX_ID = 1;
        public const int ELLIPSE_ID = 2;
        public const int LINE_ID = 3;
        public const int POLYLINE_ID = 4;
        public const int intFAN_ID = 5;

        /// <summary>
        /// DEFAULT_STYLE and DEFAULT_CFGSTYLENO (0) are used together as the fallback style when
        /// none is set.
        /// </summary>
        public const string DEFAULT_STYLE = "Default";
        public const int DEFAULT_CFGSTYLENO = 0;

        /// <summary>
        /// Shape name strings begin with SHAPE_PREFIX. SHAPE_COMPLEX further down does not, so code
        /// that checks for the prefix treats it differently.
        /// </summary>
        public const string SHAPE_RECTANGLE = "#RECTANGLE";
        public const string SHAPE_STANDARD = "#STANDARD";

        /// <summary>
        /// One leading character tells a shape name ('#') from a style name ('$'). The two prefixes
        /// must stay different.
        /// </summary>
        public const char SHAPE_PREFIX = '#';
        public const char STYLE_PREFIX = '$';

        public const string NAME = "NAME";
        public const string ID = "ID";
        public const string ACT = "ACT";
        public const string FLANGE = "FLANGE";
        public const string PLATE = "PLATE";
        /// <summary>
        /// FLANGE_ID is FLANGE and ID joined by a colon. Changing either of those keys without
        /// changing this one breaks the match.
        /// </summary>
        public const string FLANGE_ID = "FLANGE:ID";
        public const string BOX = "BOX";
        /// <summary>
        /// "BOX2" begins with "BOX", just as "ELL2" begins with "ELL". A prefix test for the short
        /// key would also match the long one, so test the longer key first.
        /// </summary>
        public const string BOX2 = "BOX2";
        public const string PLINE = "PLINE";
        public const string LINE = "LINE";
        public const string ELLIPSE2 = "ELL2";
        public const string ELLIPSE = "ELL";
        /// <summary>
        /// Same text as ON_OFF_BUTTON_ON_STATUS and ON_OFF_BUTTON_OFF_STATUS. Changing one set
        /// without the other makes their comparisons disagree.
        /// </summary>
        public const string OFF = "OFF";
        public const string ON = "ON";

        public const string CHAR = "CHAR";
        /// <summary>
        /// Type names are compared as exact text, including the spaces and the leading number, e.g.
        /// "180 DEGREE METER".
        /// </summary>
        public const string DEGREE90METER = "90 DEGREE METER";
        public const string DEGREE180METER = "180 DEGREE METER";
        public const string DEGREE270METER = "270 DEGREE METER";
        public const string HORIZONTALBAR = "HORIZONTAL";
        public const string VERTICALBAR = "VERTICAL";
        
        public const string PIE = "PIE";
        /// <summary>
        /// Exact text, with the hyphens and the single space, e.g. "2-NOTCH R-RETURN".
        /// </summary>
        public const string NORETURN = "2-NOTCH NO-RETURN";
        public const string RRETURN = "2-NOTCH R-RETURN";
        public const string LRETURN = "2-NOTCH L-RETURN";

        /// <summary>
        /// All three colour defaults are 0, so an unset foreground, background and pattern all read
        /// back the same way.
        /// </summary>
        public const int DEFAULT_FOREGROUND = 0;
        public const int DEFAULT_BACKGROUND = 0;
        public const int DEFAULT_PATTERN = 0;       

        /// <summary>
        /// Keys for the off, on and fl states each come as a foreground, background and pattern
        /// triple (_f, _b, _pt). Add or rename all three of a triple together.
        /// </summary>
        public const string off_f = "off_f";
        public const string off_b = "off_b";
        public const string off_pt = "off_pt";

        public const string on_f = "on_f";
        public const string on_b = "on_b";
        public const string on_pt = "on_pt";

        public const string fl_f = "fl_f";
        public const string fl_b = "fl_b";
        public const string fl_pt = "fl_pt";

        public const string p = "p";
        public const string k = "k";
        public const string s = "s";

        /// <summary>
        /// Relative folder paths ending in a backslash. The file names below are appended directly,
        /// e.g. COLOR_VIEW_INI_FILE_PATH + "cbtn_vw2f.ini".
        /// </summary>
        public const string COLOR_VIEW_INI_FILE_PATH = "ConfigurationData\\Common\\View Ini\\Color\\";
        public const string MONO_VIEW_INI_FILE_PATH = "ConfigurationData\\Common\\View Ini\\Mono\\";

        // Start HG2G
        // View Ini Files
        // Button Folder | BitButton | WordButton | Key Button
        public const string COLOR_VIEW_INI_FILE_PATH_BUTTON = "cbtn_vw2f.ini";
        /// <summary>
        /// In each pair the colour file name starts with 'c' and the mono one with 'm'. Otherwise
        /// the two names are the same.
        /// </summary>
        public const string MONO_VIEW_INI_FILE_PATH_BUTTON = "mbtn_vw2f.ini";

        // Message Display Folder
        public const string COLOR_VIEW_INI_FILE_PATH_MESSAGEDISPLAY = "cmsg_vw2f.ini";
        public const string MONO_VIEW_INI_FILE_PATH_MESSAGEDISPLAY = "mmsg_vw2f.ini";

        // Multi-State Lamp Folder
        public const string COLOR_VIEW_INI_FILE_PATH_MULTI_STATE_LAMP = "cmlmp_vw2f.ini";
        public const string MONO_VIEW_INI_FILE_PATH_MULTI_STATE_LAMP = "mmlmp_vw2f.ini";

        // Numerical Display Folder
        public const string COLOR_VIEW_INI_FILE_PATH_NUMERICAL_DISPLAY = "cnum_vw2f.ini";
        public const string MONO_VIEW_INI_FILE_PATH_NUMERICAL_DISPLAY = "mnum_vw2f.ini";

        // Calendar Display Folder
        public const string COLOR_VIEW_INI_FILE_PATH_CALENDAR_DISPLAY = "ccal_vw2f.ini";
        public const string MONO_VIEW_INI_FILE_PATH_CALENDAR_DISPLAY = "mcal_vw2f.ini";

        // Numerical Input Folder
        public const string COLOR_VIEW_INI_FILE_PATH_NUMERICALINPUT = "cnin_vw2f.ini";
        public const string MONO_VIEW_INI_FILE_PATH_NUMERICALINPUT = "mnin_vw2f.ini";

        // Character Input Folder
        public const string COLOR_VIEW_INI_FILE_PATH_CHARACTERINPUT = "ccin_vw2f.ini";
        public const string MONO_VIEW_INI_FILE_PATH_CHARACTERINPUT = "mcin_vw2f.ini";

        // Meter Folder
        public const string COLOR_VIEW_INI_FILE_PATH_METER = "cmet_vw2f.ini";
        public const string MONO_VIEW_INI_FILE_PATH_METER = "mmet_vw2f.ini";

        // Pilot Lamp Folder
        public const string COLOR_VIEW_INI_FILE_PATH_PILOT_LAMP = "clmp_vw2f.ini";
        public const string MONO_VIEW_INI_FILE_PATH_PILOT_LAMP = "mlmp_vw2f.ini";

        // Selector Switch Folder
        public const string COLOR_VIEW_INI_FILE_PATH_SELECTOR_SWITCH = "cssw_vw2f.ini";
        public const string MONO_VIEW_INI_FILE_PATH_SELECTOR_SWITCH = "mssw_vw2f.ini";

        // Alarm Log Display Folder
        public const string MONO_VIEW_INI_FILE_PATH_ALARMLOGDISPLAY = "malg_vw2f.ini";
        public const string COLOR_VIEW_INI_FILE_PATH_ALARMLOGDISPLAY = "calg_vw2f.ini";

        // Alarm List Display Folder
        public const string MONO_VIEW_INI_FILE_PATH_ALARMLISTDISPLAY = "malt_vw2f.ini";
        public const string COLOR_VIEW_INI_FILE_PATH_ALARMLISTDISPLAY = "calt_vw2f.ini";

        // Pie Chart Display Folder
        public const string MONO_VIEW_INI_FILE_PATH_PIE_CHART = "mpie_vw2f.ini";
        public const string COLOR_VIEW_INI_FILE_PATH_PIE_CHART = "cpie_vw2f.ini";

        // Data Log Display Folder
        public const string MONO_VIEW_INI_FILE_PATH_DATA_LOG_DISPLAY = "mdat_vw2f.ini";
        public const string COLOR_VIEW_INI_FILE_PATH_DATA_LOG_DISPLAY = "cdat_vw2f.ini";

        // BarChart Folder
        public const string COLOR_VIEW_INI_FILE_PATH_BARCHART = "cgph_vw2f.ini";
        public const string MONO_VIEW_INI_FILE_PATH_BARCHART = "mgph_vw2f.ini";

        // TrendChart Folder
        public const string COLOR_VIEW_INI_FILE_PATH_LINECHART = "ctrd_vw2f.ini";
        public const string MONO_VIEW_INI_FILE_PATH_LINECHART = "mtrd_vw2f.ini";

        // Keypad Folder
        public const string COLOR_VIEW_INI_FILE_PATH_KEYPAD = "ckpd_vw2f.ini";
        public const string MONO_VIEW_INI_FILE_PATH_KEYPAD = "mkpd_vw2f.ini";

        // Video Display Folder
        public const string COLOR_VIEW_INI_FILE_PATH_VIDEO_DISPLAY = "cvid_vw3gm.ini";
        // End HG2G

        // Potentiometer
        public const string MONO_VIEW_INI_FILE_PATH_POTENTIOMETER = "mvlm_vw2f.ini";

        /// <summary>
        /// The upper-case names that follow are these ini file names without ".ini", e.g.
        /// "cvlm_vw2f.ini" and "CVLM_VW2F". Rename both together.
        /// </summary>
        public const string COLOR_VIEW_INI_FILE_PATH_POTENTIOMETER = "cvlm_vw2f.ini";

        public const string COLOR_FILE_NAME_POTENTIOMETER = "CVLM_VW2F";

        public const string MONO_FILE_NAME_POTENTIOMETER = "MVLM_VW2F";

        //Meter Folder
        public const string MONO_PART_NAME_METER = "MMET_VW2F";

        /// <summary>
        /// Same letters as COLOR_VIEW_INI_FILE_PATH_METER without its extension. Keep the two in
        /// step.
        /// </summary>
        public const string COLOR_PART_NAME_METER = "CMET_VW2F";

        //Bar Chart Folder
        public const string MONO_PART_NAME_BARCHART = "MGPH_VW2F";

        /// <summary>
        /// Matches "cgph_vw2f.ini" without its extension.
        /// </summary>
        public const string COLOR_PART_NAME_BARCHART = "CGPH_VW2F";

        //Pie Chart Folder
        public const string MONO_PART_NAME_PIE_CHART = "MPIE_VW2F";

        /// <summary>
        /// Matches "cpie_vw2f.ini" without its extension.
        /// </summary>
        public const string COLOR_PART_NAME_PIE_CHART = "CPIE_VW2F";

        //Selector Switch Folder
        public const string MONO_FILE_NAME_SELECTOR_SWITCH = "MSSW_VW2F";

        /// <summary>
        /// Matches "cssw_vw2f.ini" without its extension.
        /// </summary>
        public const string COLOR_FILE_NAME_SELECTOR_SWITCH = "CSSW_VW2F";

        //Line Chart Folder        
        public const string MONO_PART_NAME_LINECHART = "MTRD_VW2F";

        /// <summary>
        /// Matches "ctrd_vw2f.ini" without its extension.
        /// </summary>
        public const string COLOR_PART_NAME_LINECHART = "CTRD_VW2F";

        /// <summary>
        /// Matches "cvid_vw3gm.ini" without its extension. This name ends in VW3GM, not VW2F.
        /// </summary>
        public const string COLOR_FILE_PATH_VIDEO_DISPLAY = "CVID_VW3GM";

        /// <summary>
        /// The trailing '*' is part of each model string. Any comparison has to account for it.
        /// </summary>
        public const string MODEL_FT1A_C12RA = "FT1A-C12RA-*";
        public const string MODEL_FT1A_M12RA = "FT1A-M12RA-*";
        public const string MODEL_HG2G5T_T22TF = "HG2G-5TT22TF-*";
        public const string MODEL_HG2G5T_N22TF = "HG2G-5TN22TF-*";

        /// <summary>
        /// Field positions in a size record: ID first, then default X and Y, then minimum X and Y.
        /// </summary>
        public const int ID_INDEX = 0;
        public const int DEFAULT_X_INDEX = 1;
        public const int DEFAULT_Y_INDEX = 2;
        public const int MIN_X_INDEX = 3;
        public const int MIN_Y_INDEX = 4;

        /// <summary>
        /// Positions in a six-value colour record: the ON triple at 0–2, then the OFF triple at
        /// 3–5.
        /// </summary>
        public const int ON_FOREGROUND_INDEX = 0;
        public const int ON_BACKGROUND_INDEX = 1;
        public const int ON_PATTERN_INDEX = 2;
        public const int OFF_FOREGROUND_INDEX = 3;
        public const int OFF_BACKGROUND_INDEX = 4;
        public const int OFF_PATTERN_INDEX = 5;

        /// <summary>
        /// Positions in a ten-value box record: bounds at 0–3, colours at 4–6, shadow at 7, and X
        /// and Y offsets at 8–9.
        /// </summary>
        public const int LEFT_INDEX = 0;
        public const int TOP_INDEX = 1;
        public const int RIGHT_INDEX = 2;
        public const int BOTTOM_INDEX = 3;
        public const int FOREGROUND_INDEX = 4;
        public const int BACKGROUND_INDEX = 5;
        public const int PATTERN_INDEX = 6;
        public const int SHADOW_INDEX = 7;
        public const int OFFSETX_INDEX = 8;
        public const int OFFSETY_INDEX = 9;

        /// <summary>
        /// Positions in a line record: the two end points at 0–3, then the colour at 4.
        /// </summary>
        public const int LINE_X1_INDEX = 0;
        public const int LINE_Y1_INDEX = 1;
        public const int LINE_X2_INDEX = 2;
        public const int LINE_Y2_INDEX = 3;
        public const int LINE_COLOR_INDEX = 4;

        /// <summary>
        /// Position 0 of a polyline record holds its number of points.
        /// </summary>
        public const int PLINE_POINTS_NUMBER_INDEX = 0;

        /// <summary>
        /// Setting keys. A key's text does not always match its constant's name. For example,
        /// SHOW_DISPLAY reads "SECURITY_GRP_DISPLAY".
        /// </summary>
        public const string VIEW = "VIEW";
        public const string SHOW_PART_NAME = "SHOW_PART_NAME";
        public const string SHOW_DEVICE = "SHOW_DEVICE";
        public const string SHOW_POPUP_SCREEN = "SHOW_POPUP_SCREEN";
        // FT1A parameter settings.
        public const string SHOW_DISPLAY = "SECURITY_GRP_DISPLAY";
        /// <summary>
        /// Holds "SECURITY_GRP_INPUT", which is a different key from SHOW_INPUT below.
        /// </summary>
        public const string SHOW_INPUTONRIBBONE = "SECURITY_GRP_INPUT";
        public const string SHOW_INPUT = "SHOW_INPUT";
        /// <summary>
        /// Same text as TriggerConditionSettingsConstant.SHOW_TRIGGER_CONDITION. Change both
        /// together.
        /// </summary>
        public const string SHOW_TRIGGERCONDITION = "SHOW_TRG_CONDTN";
        public const string SHOW_GRIDLINE = "SHOW_GRIDLINE";
        public const string SHOW_CCFRAME = "SHOW_CCFRAME";
        public const string SHOW_FRONT_LAYER = "SHOW_FRONT_LAYER";

        /// <summary>
        /// Not part of the "SHOW_*" run next to it, so handle it on its own.
        /// </summary>
        public const string SHOW_ALL_OVERLAY_SCREEN = "SHOW_ALL_OVERLAY_SCREEN";

        /// <summary>
        /// Compared as exact text, so the case matters: "All".
        /// </summary>
        public const string All = "All";
        /// <summary>
        /// The text "SHOW_CMD_OBJ" differs from the constant's name.
        /// </summary>
        public const string SHOW_COMMAND = "SHOW_CMD_OBJ";
        #region Component names shown at the bottom
        
        /// <summary>
        /// Bit Button component name
        /// </summary>
        public const string BITBUTTON_COMPONENT = "BITBUTTON";
        /// <summary>
        /// Word Button component name
        /// </summary>
        public const string WORDBUTTON_COMPONENT = "WORDBUTTON";
        /// <summary>
        /// Key Button component name
        /// </summary>
        public const string KEYBUTTON_COMPONENT = "KEYBUTTON";
        /// <summary>
        /// Key Command component name
        /// </summary>
        public const string KEYCOMMAND_COMPONENT = "KEYCOMMAND";
        /// <summary>
        /// MultiStateLamp component name
        /// </summary>
        public const string MULTISTATELAMP_COMPONENT = "MULTISTATELAMP";
        /// <summary>
        /// Bit Command component name
        /// </summary>
        public const string BITCOMMAND_COMPONENT = "BITCOMMAND";
        /// <summary>
        /// Word Command component name
        /// </summary>
        public const string WORDCOMMAND_COMPONENT = "WORDCOMMAND";
        /// <summary>
        /// GotoScreenButton component name
        /// </summary>
        public const string GOTOSCREENBUTTON_COMPONENT = "GOTOSCREENBUTTON";
        /// <summary>
        /// GotoScreenCommand component name
        /// </summary>
        public const string GOTOSCREENCOMMAND_COMPONENT = "GOTOSCREENCOMMAND";        
        /// <summary>
        /// ScriptCommand component name
        /// </summary>
        public const string SCRIPTCOMMAND_COMPONENT = "SCRIPTCOMMAND";
        /// <summary>
        /// Script Button component name
        /// </summary>
        public const string SCRIPTBUTTON_COMPONENT = "SCRIPTBUTTON";
        /// <summary>
        /// Message Display component name
        /// </summary>
        public const string MESSAGEDISPLAY_COMPONENT = "MESSAGEDISPLAY";
        /// <summary>
        /// Message Switching Display component name
        /// </summary>
        public const string MESSAGESWITCHINGDISPLAY_COMPONENT = "MESSAGESWITCHINGDISPLAY";
        /// <summary>
        /// Character Input component name
        /// </summary>
        public const string CHARACTERINPUT_COMPONENT = "CHARACTERINPUT";
        /// <summary>
        /// Numerical Display component name
        /// </summary>
        public const string NUMERICDISPLAY_COMPONENT = "NUMERICALDISPLAY";
        /// <summary>
        /// Calendar component name
        /// </summary>
        public const string CALENDAR_COMPONENT = "CALENDAR";
        /// <summary>
        /// PilotLamp component name
        /// </summary>
        public const string PILOTLAMP_COMPONENT = "PILOTLAMP";
        /// <summary>
        /// MultiButton component name
        /// </summary>
        public const string MULTIBUTTON_COMPONENT = "MULTIBUTTON";
        /// <summary>
        /// MultiCommand component name
        /// </summary>
        public const string MULTICOMMAND_COMPONENT  = "MULTICOMMAND";
        /// <summary>
        /// PrintCommand component name
        /// </summary>
        public const string PRINTCOMMAND_COMPONENT = "PRINTCOMMAND";
        /// <summary>
        /// Numerical Input component name
        /// </summary>
        public const string NUMERICALINPUT_COMPONENT = "NUMERICALINPUT";
        /// <summary>
        /// Print Button component name
        /// </summary>
        public const string PRINTBUTTON_COMPONENT = "PRINTBUTTON";
        /// <summary>
        /// Picture Display component name
        /// </summary>
        public const string PICTUREDISPLAY_COMPONENT = "PICTUREDISPLAY";
        
        /// <summary>
        /// Video Display component name
        /// </summary>
        public const string VIDEODISPLAY_COMPONENT = "VIDEODISPLAY";
        #endregion Component names shown at the bottom

        #region Instance names shown at the bottom
        /// <summary>
        /// Bit Button search term
        /// </summary>
        public const string BITBUTTON_NAME = "BitButton";
        /// <summary>
        /// Pilot Lamp search term
        /// </summary>
        public const string PILOTLAMP_NAME = "Lamp";
        /// <summary>
        /// Timer component name
        /// </summary>
        public const string TIMER_NAME = "Timer";
        #endregion Instance names shown at the bottom

        #region Device address shown at the bottom
        /// <summary>
        /// Device address blank
        /// </summary>
        public const string BLANK_DEVICE_ADDRESS = "???";
        #endregion Device address shown at the bottom

        #region Constants for Representation Manager

        /// <summary>
        /// The default name of the Font
        /// </summary>
        public const string FONT_NAME = "Arial";

        /// <summary>
        /// Constant for checked part name in IMAGELIST table
        /// </summary>
        public const string PART_NAME_CHECKED = "0100000001";

        /// <summary>
        /// Constant for unchecked part name in IMAGELIST table
        /// </summary>
        public const string PART_NAME_UNCHECKED = "0000000000";

        /// <summary>
        /// Constant for checked overlay all in IMAGELIST table
        /// </summary>
        public const string SHOW_OVERLAY_ALL_CHECKED = "0100000001";

        /// <summary>
        /// Constants for unchecked overlay all in IMAGELIST table
        /// </summary>
        public const string SHOW_OVERLAY_ALL_UNCHECKED = "0000000000";        

        /// <summary>
        /// Constants for checked parameter in IMAGELIST table
        /// </summary>
        public const string PARAMETERCHECKED = "0100000001";

        /// <summary>
        /// Constants for unchecked parameter in IMAGELIST table
        /// </summary>
        public const string PARAMETERUNCHECKED = "0000000000";      

        /// <summary>
        /// Constants for checked command in IMAGELIST table
        /// </summary>
        public const string SHOW_COMMAND_CHECKED = "0100000001";

        /// <summary>
        /// Constants for unchecked command in IMAGELIST table
        /// </summary>
        public const string SHOW_COMMAND_UNCHECKED = "0000000000";      

        /// <summary>
        /// Constants for checked show device address in IMAGELIST table
        /// </summary>
        public const string DEVICE_ADDRESS_CHECKED = "0100000001";

        /// <summary>
        /// Constants for unchecked show device address in IMAGELIST table
        /// </summary>
        public const string DEVICE_ADDRESS_UNCHECKED = "0000000000";

        /// <summary>
        /// Constant for default shape index off
        /// </summary>
        public const int DEFAULT_SHAPE_INDEX_OFF = 0;

        /// <summary>
        /// Constant for default shape index on
        /// </summary>
        public const int DEFAULT_SHAPE_INDEX_ON = 0;

        /// <summary>
        /// Constant for default shape ID
        /// </summary>
        public const int DEFAULT_SHAPE_ID = 0;

        /// <summary>
        /// <para>Rounds off the error</para>
        /// </summary>
        public const double ROUNDING_ERROR = 0.05;

        /// <summary>
        /// The size of the font for showing/hiding single part name in Screen drawing.
        /// </summary>
        public const float FONT_SIZE_SHOWHIDE = 7.5F;

        /// <summary>
        /// The size of the font for showing/hiding single part name in Screen drawing for printing.
        /// </summary>
        public const float FONT_SIZE_SHOWHIDE_PRINT = 10.0F;
        /// <summary>
        /// The large size of the font for showing/hiding single part name in Screen drawing for printing.
        /// </summary>
        public const float FONT_SIZE_SHOWHIDE_PRINT_BIG = 14.0F;
        
        /// <summary>
        /// The font , used by WORD BUTTON and WORD LAMP
        /// </summary>
        public const int FONT_SIZE = 7;
        /// <summary>
        /// Default space between the texts
        /// </summary>
        public const int DEFAULT_SPACE = 1;

        /// <summary>
        /// Value of ON_OFF_BUTTON
        /// </summary>
        public const string ON_OFF_BUTTON_ON_STATUS = "ON";

        /// <summary>
        /// Value of ON_OFF_BUTTON
        /// </summary>
        public const string ON_OFF_BUTTON_OFF_STATUS = "OFF";

        #endregion Constants for Representation Manager
        #region Picture bit button
        /// <summary>
        /// Picture bitbutton static Min Width
        /// </summary>
        public const int PICTURE_BITBUTTON_MIN_WIDTH = 20;

        /// <summary>
        /// Picture bitbutton static Min Height
        /// </summary>
        public const int PICTURE_BITBUTTON_MIN_HEIGHT = 20;

        /// <summary>
        /// Picture bitbutton static Min Width Ratio
        /// </summary>
        public const float DEFAULT_WIDTH_RATIO = 1.0f;

        /// <summary>
        /// Picture bitbutton static Min Height Ratio
        /// </summary>
        public const float DEFAULT_HEIGHT_RATIO = 1.0f;


        //Start HG2G
        // Color Picture Ini File
        // Button | BitButton  | WORDButton | KeyButton
        public const string COLOR_PICTURE_INI_FILE_PATH = "ConfigurationData\\Common\\Picture Ini\\Color\\";
        /// <summary>
        /// Picture ini folders, with a trailing backslash like the view ini paths. Picture file
        /// names end in _pic3g.ini rather than _vw2f.ini.
        /// </summary>
        public const string MONO_PICTURE_INI_FILE_PATH = "ConfigurationData\\Common\\Picture Ini\\Mono\\";

        /// <summary>
        /// The HG2G_5T and FT1A constants hold the same file name, but each is its own constant.
        /// Changing one does not change the other.
        /// </summary>
        public const string COLOR_PICTURE_INI_FILE_PATH_BUTTON_HG2G_5T = "cbtn_pic3g.ini";
        public const string COLOR_PICTURE_INI_FILE_PATH_BUTTON_FT1A = "cbtn_pic3g.ini";

        public const string MONO_PICTURE_INI_FILE_PATH_BUTTON_HG2G_5T = "mbtn_pic3g.ini";
        public const string MONO_PICTURE_INI_FILE_PATH_BUTTON_FT1A = "mbtn_pic3g.ini";

        // Multi-State Lamp
        public const string COLOR_PICTURE_INI_FILE_PATH_MULTI_STATE_LAMP_HG2G_5T = "cmlmp_pic3g.ini";
        /// <summary>
        /// Same file for both models, as with the button picture files.
        /// </summary>
        public const string COLOR_PICTURE_INI_FILE_PATH_MULTI_STATE_LAMP_FT1A = "cmlmp_pic3g.ini";

        public const string MONO_PICTURE_INI_FILE_PATH_MULTI_STATE_LAMP_HG2G_5T = "mmlmp_pic3g.ini";
        public const string MONO_PICTURE_INI_FILE_PATH_MULTI_STATE_LAMP_FT1A = "mmlmp_pic3g.ini";

        // PilotLamp
        public const string COLOR_PICTURE_INI_FILE_PATH_PILOT_LAMP_HG2G_5T = "clmp_pic3g.ini";
        /// <summary>
        /// Same file for both models.
        /// </summary>
        public const string COLOR_PICTURE_INI_FILE_PATH_PILOT_LAMP_FT1A = "clmp_pic3g.ini";

        public const string MONO_PICTURE_INI_FILE_PATH_PILOT_LAMP_HG2G_5T = "mlmp_pic3g.ini";
        public const string MONO_PICTURE_INI_FILE_PATH_PILOT_LAMP_FT1A = "mlmp_pic3g.ini";

        // METER
        public const string COLOR_PICTURE_INI_FILE_PATH_METER_HG2G_5T = "cmet_pic3g.ini";
        /// <summary>
        /// Same file for both models.
        /// </summary>
        public const string COLOR_PICTURE_INI_FILE_PATH_METER_FT1A = "cmet_pic3g.ini";

        public const string MONO_PICTURE_INI_FILE_PATH_METER_HG2G_5T = "mmet_pic3g.ini";
        public const string MONO_PICTURE_INI_FILE_PATH_METER_FT1A = "mmet_pic3g.ini";

        // MESSAGE_DISPLAY
        public const string COLOR_PICTURE_INI_FILE_PATH_MESSAGE_DISPLAY_HG2G_5T = "cmsg_pic3g.ini";
        /// <summary>
        /// Same file for both models.
        /// </summary>
        public const string COLOR_PICTURE_INI_FILE_PATH_MESSAGE_DISPLAY_FT1A = "cmsg_pic3g.ini";

        public const string MONO_PICTURE_INI_FILE_PATH_MESSAGE_DISPLAY_HG2G_5T = "mmsg_pic3g.ini";
        public const string MONO_PICTURE_INI_FILE_PATH_MESSAGE_DISPLAY_FT1A = "mmsg_pic3g.ini";


        // CHARACTER_NUALERICAL_INPUT
        public const string COLOR_PICTURE_INI_FILE_PATH_NUMERICAL_INPUT_HG2G_5T = "cnin_pic3g.ini";
        /// <summary>
        /// Same file for both models.
        /// </summary>
        public const string COLOR_PICTURE_INI_FILE_PATH_NUMERICAL_INPUT_FT1A = "cnin_pic3g.ini";

        public const string MONO_PICTURE_INI_FILE_PATH_NUMERICAL_INPUT_HG2G_5T = "mnin_pic3g.ini";
        public const string MONO_PICTURE_INI_FILE_PATH_NUMERICAL_INPUT_FT1A = "mnin_pic3g.ini";

        // NUMERICAL_DISPLAY
        public const string COLOR_PICTURE_INI_FILE_PATH_NUMERICAL_DISPLAY_HG2G_5T = "cnum_pic3g.ini";
        /// <summary>
        /// Same file for both models.
        /// </summary>
        public const string COLOR_PICTURE_INI_FILE_PATH_NUMERICAL_DISPLAY_FT1A = "cnum_pic3g.ini";

        public const string MONO_PICTURE_INI_FILE_PATH_NUMERICAL_DISPLAY_HG2G_5T = "mnum_pic3g.ini";
        public const string MONO_PICTURE_INI_FILE_PATH_NUMERICAL_DISPLAY_FT1A = "mnum_pic3g.ini";

        //End HG2G

        /// <summary>
        /// Constant for Shape Index
        /// </summary>
        public const int PICTURE_SHAPE_NAME_START = 32000;
        #endregion Picture bit button

        #region Component names
        /// <summary>
        /// Constants for Timer Component Name
        /// </summary>
        public const string TIMER_COMPONENT = "TIMER";

        /// <summary>
        /// Constants for Meter Component Name
        /// </summary>
        public const string METER_COMPONENT = "METER";

        /// <summary>
        /// Constants for SelectorSwitch Component Name
        /// </summary>
        public const string SELECTORSWITCH_COMPONENT = "SELECTORSWITCH";

        /// <summary>
        /// Constants for PieChart Component Name
        /// </summary>
        public const string PIECHART_COMPONENT = "PIECHART";

        /// <summary>
        /// Constants for AlarmLogDisplay Component Name
        /// </summary>
        public const string ALARMLOGDISPLAY_COMPONENT = "ALARMLOGDISPLAY";

        /// <summary>
        /// Constants for DatalogDisplay Component Name
        /// </summary>
        public const string DATALOGDISPLAY_COMPONENT = "DATALOGDISPLAY";

        /// <summary>
        /// Constants for AlarmListDisplay Component Name
        /// </summary>
        public const string ALARMLISTDISPLAY_COMPONENT = "ALARMLISTDISPLAY";

        /// <summary>
        /// Constants for BarChart Component Name
        /// </summary>
        public const string BARCHART_COMPONENT = "BARCHART";
        /// <summary>
        /// Constants for Keypad Component Name
        /// </summary>
        public const string KEYPAD_COMPONENT = "KEYPAD";

        /// <summary>
        /// Constants for Group Component Name
        /// </summary>
        public const string GROUP_COMPONENT = "GROUP";

        #endregion Component names

        #region Horizontal/Vertical bar parts
        /// <summary>
        /// Constant for the value 8
        /// </summary>
        public const int NUMERICAL = 8;

        /// <summary>
        /// Constant for the shape "#NUMERICAL"
        /// </summary>
        public const string SHAPE_NUMERICAL = "#NUMERICAL";

        /// <summary>
        /// Constant for the shape "#HORIZONTAL"
        /// </summary>
        public const string SHAPE_HORIZONTAL = "#HORIZONTAL";

        /// <summary>
        /// Constant for the shape "#VERTICAL"
        /// </summary>
        public const string SHAPE_VERTICAL = "#VERTICAL";

        /// <summary>
        /// Constant for the value "6"
        /// </summary>
        public const int HORIZONTAL = 6;

        /// <summary>
        /// Constant for the value "7"
        /// </summary>
        public const int VERTICAL = 7;

        /// <summary>
        /// Constant for the shape "COMPLEX"
        /// </summary>
        public const string SHAPE_COMPLEX = "COMPLEX";

        #endregion Horizontal/Vertical bar parts

        #region Selector Switch
        /// <summary>
        /// constant for SW
        /// </summary>
        public const string SWITCH = "SW(";

        /// <summary>
        /// constant for switch element id 
        /// </summary>
        public const int SWITCH_ID = 6;

        /// <summary>
        /// Constsant for SwitchID index
        /// </summary>
        public const int SWITCH_ID_INDEX = 0;

        /// <summary>
        /// Constsant for total sw no index
        /// </summary>
        public const int TOTAL_SWITCH_NO_INDEX = 1;

        /// <summary>
        /// constant for map switch string
        /// </summary>
        public const string MAPSWITCHID = "[MAPSWITCHID]";

        /// <summary>
        /// constant for mapswitch id count
        /// </summary>
        public const string MAPSWITCHIDCOUNT = "ITEMS";

        /// <summary>
        /// constant for mapswitch items
        /// </summary>
        public const string MAPSWITCHIDITEMS = "=";

        /// <summary>
        /// Constant for SW ID string
        /// </summary>
        public const int SW_ID_STRING = 0;

        /// <summary>
        /// Constant for SW string in constant database
        /// </summary>
        public const int SW_STRING = 1;

        /// <summary>
        /// Constant for SW specified Switch Width in constant database
        /// </summary>
        public const int SW_WIDTH = 2;

        /// <summary>
        /// Constant for SW specified Switch Height in constant database
        /// </summary>
        public const int SW_HEIGHT = 3;

        /// <summary>
        /// Constant for SW Register Code (Tag Name) in Switch Shape in constant database
        /// </summary>
        public const int SW_CODE = 4;

        /// <summary>
        /// Constant for SW Number Text (1) in constant database
        /// </summary>
        public const int SW_TEXT1 = 5;

        /// <summary>
        /// Constant for SW Number Text (2) in constant database
        /// </summary>
        public const int SW_TEXT2 = 6;

        /// <summary>
        /// Constant for SW Number Text (3) in constant database
        /// </summary>
        public const int SW_TEXT3 = 7;

        /// <summary>
        /// Constant for SW Font in constant database
        /// </summary>
        public const int SW_FONT = 8;

        /// <summary>
        /// Constant for SW Font Size in constant database
        /// </summary>
        public const int SW_SIZE = 9;

        /// <summary>
        /// Constant for SW Magnification X in constant database
        /// </summary>
        public const int SW_MAGX = 10;

        /// <summary>
        /// Constant for SW Magnification Y in constant database
        /// </summary>
        public const int SW_MAGY = 11;

        /// <summary>
        /// Constant for SW Word Switch Text Color in constant database
        /// </summary>
        public const int SW_COLOR = 12;

        /// <summary>
        /// Constant for SW MapSwitchID
        /// </summary>
        public const int SW_MAP_SWITCH_ID = 0;

        /// <summary>
        /// Constant for SW MapLibraryID
        /// </summary>
        public const int SW_MAP_LIBRARY_ID = 1;


        /// <summary>
        /// Largest image list width and height, 256 pixels each.
        /// </summary>
        public const int ImageListMaxWidth = 256;
        public const int ImageListMaxHeight = 256;


        #endregion Selector Switch

        #region Keypad and display part names

        //Keypad
        public const string COLOR_FILE_PATH_KEYPAD = "CKPD_VW2F";

        /// <summary>
        /// Mono keypad part name. It matches "mkpd_vw2f.ini" without its extension.
        /// </summary>
        public const string MONO_FILE_PATH_KEYPAD = "MKPD_VW2F";

        //Alarm Log Display
        public const string COLOR_FILE_PATH_ALARM_LOG_DISPLAY = "CALG_VW2F";

        /// <summary>
        /// Matches "malg_vw2f.ini" without its extension.
        /// </summary>
        public const string MONO_FILE_PATH_ALARM_LOG_DISPLAY = "MALG_VW2F";

        //Alarm List Display
        public const string COLOR_FILE_PATH_ALARM_LIST_DISPLAY = "CALT_VW2F";

        /// <summary>
        /// Matches "malt_vw2f.ini" without its extension.
        /// </summary>
        public const string MONO_FILE_PATH_ALARM_LIST_DISPLAY = "MALT_VW2F";

        //Data Log Display
        public const string COLOR_FILE_PATH_DATA_LOG_DISPLAY = "CDAT_VW2F";

        /// <summary>
        /// Matches "mdat_vw2f.ini" without its extension.
        /// </summary>
        public const string MONO_FILE_PATH_DATA_LOG_DISPLAY = "MDAT_VW2F";

        //Potentiometer
        public const string POTENTIOMETER_COMPONENT = "POTENTIOMETER";

        /// <summary>
        /// Constants for checked popup screen in IMAGELIST table
        /// </summary>
        public const string SHOW_POPUP_CHECKED = "0100000001";

        /// <summary>
        /// Constants for unchecked popup screen in IMAGELIST table
        /// </summary>
        public const string SHOW_POPUP_UNCHECKED = "0000000000";

        /// <summary>
        /// Constants for checked layer in IMAGELIST table
        /// </summary>
        public const string SHOW_LAYER_CHECKED = "0100000001";

        /// <summary>
        /// Constants for unchecked layer in IMAGELIST table
        /// </summary>
        public const string SHOW_LAYER_UNCHECKED = "0000000000";

        #endregion Keypad and display part names

        #region Controller files

        /// <summary>
        /// FT1A Controller Ini File Path
        /// </summary>
        public const string CONTROLER_CMT_INI_FILE_PATH = "ConfigurationData\\FT1A\\Controller.cmt";
        /// <summary>
        /// Relative path, like the .cmt file above. The two files differ only in extension.
        /// </summary>
        public const string CONTROLER_COD_INI_FILE_PATH = "ConfigurationData\\FT1A\\Controller.cod";

        #endregion

        /// <summary>
        /// Constants Line Chart Component Name
        /// </summary>
        public const string LINECHART_COMPONENT = "LINECHART";

        /// <summary>
        /// Two copy-paste temp files, one with CDC and one without. Keep their names different so
        /// one never overwrites the other.
        /// </summary>
        public const string COPYPASTETEMPFILEWITHCDC = "CopyPasteTempFileWithCDC.dat";
        public const string COPYPASTETEMPFILEWITHOUTCDC = "CopyPasteTempFile.dat";

        /// <summary>
        /// Constants for QRCodeDisplay
        /// </summary>
        public const string QRCODEDISPLAY_COMPONENT = "QRCODEDISPLAY";

        #endregion
    }
}

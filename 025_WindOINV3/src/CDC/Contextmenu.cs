/*
 * Holds two kinds of compile-time strings for the screen-level context menu: SCREEN_ keys in the
 * pattern WNV_CONTEXTMENU_SCREEN_ plus a token plus _50, and ICON_ strings that name an entry's
 * image. The icon strings take three shapes: a dotted resource path ending in .png or .bmp, a
 * control name ending in .Image, or a control name ending in .Icon. Nothing in the class links a
 * SCREEN_ key to its ICON_ value; the two are paired only by similar names. Every member is const,
 * so its value is inlined into callers at build time and an edit needs those callers rebuilt.
 */
namespace WindOINV3.CDC
{
    public static class Contextmenu
    {
        /// <summary>
        /// The paste, import, properties and security-group keys come first, and their values
        /// mirror the constant names token for token.
        /// </summary>
        public const string SCREEN_PASTE = "WNV_CONTEXTMENU_SCREEN_PASTE_50";
        public const string SCREEN_IMPORT_NV3METAFILE = "WNV_CONTEXTMENU_SCREEN_IMPORT_NV3METAFILE_50";
        public const string SCREEN_PROPERTIES = "WNV_CONTEXTMENU_SCREEN_PROPERTIES_50";
        public const string SCREEN_CHANGE_SECURITYGROUP = "WNV_CONTEXTMENU_SCREEN_CHANGE_SECURITYGROUP_50";
        /// <summary>
        /// Category key; the shape, fill, picture and text keys declared after it belong to the
        /// drawing group only by their position and names.
        /// </summary>
        public const string SCREEN_DRAWINGS = "WNV_CONTEXTMENU_SCREEN_DRAWINGS_50";
        public const string SCREEN_LINE = "WNV_CONTEXTMENU_SCREEN_LINE_50";
        public const string SCREEN_POLYLINE = "WNV_CONTEXTMENU_SCREEN_POLYLINE_50";
        /// <summary>
        /// Both the name and the value spell PLOYGON, so any comparison has to use that spelling;
        /// the icon constant with the nearest name is ICON_POLYGONE.
        /// </summary>
        public const string SCREEN_PLOYGON = "WNV_CONTEXTMENU_SCREEN_PLOYGON_50";
        public const string SCREEN_RECTANGLE = "WNV_CONTEXTMENU_SCREEN_RECTANGLE_50";
        public const string SCREEN_CIRCLE = "WNV_CONTEXTMENU_SCREEN_CIRCLE_50";
        public const string SCREEN_ARC = "WNV_CONTEXTMENU_SCREEN_ARC_50";
        public const string SCREEN_PIE = "WNV_CONTEXTMENU_SCREEN_PIE_50";
        /// <summary>
        /// The triangle, diamond, pentagon, hexagon and octagon keys are declared separately, after
        /// SCREEN_TIMER; the order of declaration does not affect any value.
        /// </summary>
        public const string SCREEN_EQUILATERALPOLYGON = "WNV_CONTEXTMENU_SCREEN_EQUILATERALPOLYGON_50";
        public const string SCREEN_FILL = "WNV_CONTEXTMENU_SCREEN_FILL_50";
        public const string SCREEN_PICTURE = "WNV_CONTEXTMENU_SCREEN_PICTURE_50";
        public const string SCREEN_TEXT = "WNV_CONTEXTMENU_SCREEN_TEXT_50";
        /// <summary>
        /// Category key for the entries from bit button through multi button, whose values keep the
        /// constant names' spelling.
        /// </summary>
        public const string SCREEN_BUTTONS = "WNV_CONTEXTMENU_SCREEN_BUTTONS_50";
        public const string SCREEN_BITBUTTON = "WNV_CONTEXTMENU_SCREEN_BITBUTTON_50";
        public const string SCREEN_WORDBUTTON = "WNV_CONTEXTMENU_SCREEN_WORDBUTTON_50";
        public const string SCREEN_GOTOSCREEN = "WNV_CONTEXTMENU_SCREEN_GOTOSCREEN_50";
        public const string SCREEN_PRINTBUTTON = "WNV_CONTEXTMENU_SCREEN_PRINTBUTTON_50";
        public const string SCREEN_KEYBUTTON = "WNV_CONTEXTMENU_SCREEN_KEYBUTTON_50";
        public const string SCREEN_MULTIBUTTON = "WNV_CONTEXTMENU_SCREEN_MULTIBUTTON_50";
        public const string SCREEN_SELECTORSWITCH = "WNV_CONTEXTMENU_SCREEN_SELECTORSWITCH_50";
        public const string SCREEN_POTENTIOMETER = "WNV_CONTEXTMENU_SCREEN_POTENTIOMETER_50";
        /// <summary>
        /// Category key for the pilot and multi-select lamps. Its icon, ICON_LAMP, is a resource
        /// path, while the lamp items use control-name icons, and the multi-select lamp's icon
        /// constant is named MULTISTATELAMP.
        /// </summary>
        public const string SCREEN_LAMPS = "WNV_CONTEXTMENU_SCREEN_LAMPS_50";
        public const string SCREEN_PILOTLAMP = "WNV_CONTEXTMENU_SCREEN_PILOTLAMP_50";
        public const string SCREEN_MULTISELECTLAMP = "WNV_CONTEXTMENU_SCREEN_MULTISELECTLAMP_50";
        public const string SCREEN_DATADISPLAY = "WNV_CONTEXTMENU_SCREEN_DATADISPLAY_50";
        public const string SCREEN_NUMERICALINPUT = "WNV_CONTEXTMENU_SCREEN_NUMERICALINPUT_50";
        public const string SCREEN_CHARACTER_INPUT = "WNV_CONTEXTMENU_SCREEN_CHARACTER_INPUT_50";
        public const string SCREEN_PICTUREDISPLAY = "WNV_CONTEXTMENU_SCREEN_PICTUREDISPLAY_50";
        /// <summary>
        /// The name and the value both spell VEDIO, while the icon constant for this entry is
        /// spelled ICON_VIDEODISPLAY.
        /// </summary>
        public const string SCREEN_VEDIODISPLAY = "WNV_CONTEXTMENU_SCREEN_VEDIODISPLAY_50";
        public const string SCREEN_MESSAGEDISPLAY = "WNV_CONTEXTMENU_SCREEN_MESSAGEDISPLAY_50";
        /// <summary>
        /// The message-switching and switching display keys sit side by side, and the single
        /// ICON_SWITCHINGDISPLAY constant carries a message-switch button name.
        /// </summary>
        public const string SCREEN_MESSAGESWITCHINGDISPLAY = "WNV_CONTEXTMENU_SCREEN_MESSAGESWITCHINGDISPLAY_50";
        public const string SCREEN_SWITCHINGDISPLAY = "WNV_CONTEXTMENU_SCREEN_SWITCHINGDISPLAY_50";
        public const string SCREEN_ALARMLISTDISPLAY = "WNV_CONTEXTMENU_SCREEN_ALARMLISTDISPLAY_50";
        public const string SCREEN_NUMERICALDISPLAY = "WNV_CONTEXTMENU_SCREEN_NUMERICALDISPLAY_50";
        public const string SCREEN_CALENDAR = "WNV_CONTEXTMENU_SCREEN_CALENDAR_50";
        public const string SCREEN_CHARTS = "WNV_CONTEXTMENU_SCREEN_CHARTS_50";
        public const string SCREEN_BARCHART = "WNV_CONTEXTMENU_SCREEN_BARCHART_50";
        public const string SCREEN_LINECHART = "WNV_CONTEXTMENU_SCREEN_LINECHART_50";
        public const string SCREEN_PIECHART = "WNV_CONTEXTMENU_SCREEN_PIECHART_50";
        public const string SCREEN_METER = "WNV_CONTEXTMENU_SCREEN_METER_50";
        /// <summary>
        /// Category key for the six command keys that follow: bit write, word write, go to, print,
        /// script and multi command.
        /// </summary>
        public const string SCREEN_COMMANDS = "WNV_CONTEXTMENU_SCREEN_COMMANDS_50";
        public const string SCREEN_BITWRITE_COMMAND = "WNV_CONTEXTMENU_SCREEN_BITWRITE_COMMAND_50";
        public const string SCREEN_WORDWRITE_COMMAND = "WNV_CONTEXTMENU_SCREEN_WORDWRITE_COMMAND_50";
        public const string SCREEN_GOTO_COMMAND = "WNV_CONTEXTMENU_SCREEN_GOTO_COMMAND_50";
        public const string SCREEN_PRINT_COMMAND = "WNV_CONTEXTMENU_SCREEN_PRINT_COMMAND_50";
        public const string SCREEN_SCRIPT_COMMAND = "WNV_CONTEXTMENU_SCREEN_SCRIPT_COMMAND_50";
        public const string SCREEN_MULTI_COMMAND = "WNV_CONTEXTMENU_SCREEN_MULTI_COMMAND_50";
        public const string SCREEN_TIMER = "WNV_CONTEXTMENU_SCREEN_TIMER_50";
        public const string SCREEN_TRIANGLE = "WNV_CONTEXTMENU_SCREEN_TRIANGLE_50";
        public const string SCREEN_DIAMOND = "WNV_CONTEXTMENU_SCREEN_DIAMOND_50";
        public const string SCREEN_PENTAGON = "WNV_CONTEXTMENU_SCREEN_PENTAGON_50";
        public const string SCREEN_HEXAGON = "WNV_CONTEXTMENU_SCREEN_HEXAGON_50";
        public const string SCREEN_OCTAGON = "WNV_CONTEXTMENU_SCREEN_OCTAGON_50";
        /// <summary>
        /// Keypad, alarm-log display and data-log display end this run of keys; the QR code key is
        /// declared at the end of the class under its own comment.
        /// </summary>
        public const string SCREEN_KEYPAD = "WNV_CONTEXTMENU_SCREEN_KEYPAD_50";
        public const string SCREEN_ALARMLOGDISPLAY = "WNV_CONTEXTMENU_SCREEN_ALARMLOGDISPLAY_50";
        public const string SCREEN_DATALOGDISPLAY = "WNV_CONTEXTMENU_SCREEN_DATALOGDISPLAY_50";

        //ICON
        public const string ICON_PASTE = "WINDLDR.Resources.Paste16.png";
        /// <summary>
        /// The drawing icons from line through text all use the btnWNV prefix and the Image suffix.
        /// </summary>
        public const string ICON_LINE = "btnWNVLine.Image";
        public const string ICON_POLYLINE = "btnWNVPolyline.Image";
        public const string ICON_POLYGONE = "btnWNVPolygon.Image";
        public const string ICON_RECTANGLE = "btnWNVRectangle.Image";
        public const string ICON_CIRCLE = "btnWNVCircle.Image";
        public const string ICON_ARC = "btnWNVArc.Image";
        public const string ICON_PIE = "btnWNVPie.Image";
        public const string ICON_TRIANGLE = "btnWNVTriangle.Image";
        public const string ICON_DIAMOND = "btnWNVDiamond.Image";
        public const string ICON_PENTAGON = "btnWNVPentagon.Image";
        public const string ICON_HEXAGON = "btnWNVHexagon.Image";
        public const string ICON_OCTAGON = "btnWNVOctagon.Image";
        public const string ICON_FILL = "btnWNVFill.Image";
        public const string ICON_PICTURE = "btnWNVPicture.Image";
        public const string ICON_TEXT = "btnWNVText.Image";
        /// <summary>
        /// These two name the same items as ICON_PICTURE and ICON_TEXT but end in Icon instead of
        /// Image, so they are different strings.
        /// </summary>
        public const string ICON_PICTURE16 = "btnWNVPicture16.Icon";
        public const string ICON_TEXT16 = "btnWNVText16.Icon";
        /// <summary>
        /// Like ICON_PASTE and ICON_LAMP, this value is a resource path rather than a control name.
        /// </summary>
        public const string ICON_BUTTONS = "WINDLDR.Resources.Buttons16.png";
        public const string ICON_BITBUTTONS = "btnWNVBitButton.Image";
        public const string ICON_WORDBUTTONS = "btnWNVWordButton.Image";
        public const string ICON_GOTOSCREEN = "btnWNVGotoScreen.Image";
        public const string ICON_PRINTBUTTON = "btnWNVPrint.Image";
        /// <summary>
        /// Same value as ICON_PRINT_COMMAND further down, while ICON_PRINTBUTTON uses the separate
        /// btnWNVPrint name.
        /// </summary>
        public const string ICON_PRINTBUTTON_COMMAND = "buttonPrintCommand.Image";
        public const string ICON_KEYBUTTON = "btnWNVKey.Image";
        public const string ICON_MULTIBUTTON = "btnWNVMulti.Image";
        public const string ICON_KEYPAD = "btnWNVKeyPad.Image";
        public const string ICON_SELECTORSWITCH = "btnWNVSelectorSwitch.Image";
        public const string ICON_POTENTIOMETER = "btnWNVPotentiometer.Image";
        public const string ICON_PILOTLAMP = "btnWNVPilotLamp.Image";
        public const string ICON_MULTISTATELAMP = "btnWNVMultiStateLamp.Image";
        public const string ICON_LAMP = "WINDLDR.Resources.Lamps16.png";
        /// <summary>
        /// The category icons for data displays, charts and commands keep the btnWNV form, whereas
        /// the individual display, chart and command icons after them use a button prefix.
        /// </summary>
        public const string ICON_DATADISPLAY = "btnWNVDataDisplays.Image";
        public const string ICON_CHARTS = "btnWNVCharts.Image";
        public const string ICON_COMMANDS = "btnWNVCommands.Image";
        public const string ICON_NUMERICALINPUT = "buttonINumericInput.Image";
        public const string ICON_CHARACTER_INPUT = "buttonCharacterInput.Image";
        public const string ICON_PICTUREDISPLAY = "buttonPictureDisplay.Image";
        public const string ICON_VIDEODISPLAY = "buttonVideoDisplay.Image";
        public const string ICON_MESSAGEDISPLAY = "buttonMessageDisplay.Image";
        public const string ICON_SWITCHINGDISPLAY = "buttonMessageSwitchDisplay.Image";
        public const string ICON_ALARMLISTDISPLAY = "buttonAlarmListDisplay.Image";
        /// <summary>
        /// The value spells Alram, unlike the constant name, so copy it from this line rather than
        /// rebuild it from the name.
        /// </summary>
        public const string ICON_ALARMLOGDISPLAY = "buttonAlramLogDisplay.Image";
        public const string ICON_DATALOGDISPLAY = "buttonDataLogDisplay.Image";
        public const string ICON_NUMERICALDISPLAY = "buttonNumericalDisplay.Image";
        public const string ICON_CALENDAR = "buttonCalendar.Image";
        public const string ICON_BARCHART = "buttonBarChart.Image";
        public const string ICON_LINECHART = "buttonLineChart.Image";
        public const string ICON_PIECHART = "buttonPieChart.Image";
        public const string ICON_METER = "buttonMeter.Image";
        /// <summary>
        /// The value spells Commnad, unlike the constant name.
        /// </summary>
        public const string ICON_BITWRITE_COMMAND = "buttonBitWriteCommnad.Image";
        public const string ICON_WORDWRITE_COMMAND = "buttonWordWriteCommand.Image";
        /// <summary>
        /// The go-to command icon names a GoToScreen button, which is a different string from
        /// ICON_GOTOSCREEN's btnWNVGotoScreen.
        /// </summary>
        public const string ICON_GOTO_COMMAND = "buttonGoToScreen.Image";
        public const string ICON_PRINT_COMMAND = "buttonPrintCommand.Image";
        public const string ICON_SCRIPT_COMMAND = "buttonScriptCommand.Image";
        public const string ICON_MULTI_COMMAND = "buttonMultiCommand.Image";
        public const string ICON_TIMER = "buttonTimer.Image";
        public const string ICON_CUT = "btnWNVCut.Icon";
        public const string ICON_COPY = "btnWNVCopy.Icon";
        public const string ICON_DUPLICATE = "btnWNVDuplicate.Image";
        /// <summary>
        /// From here most edit icons name generically numbered buttonItem controls, so the constant
        /// name is the only hint of which item each string refers to.
        /// </summary>
        public const string ICON_GROUP = "buttonItem188.Icon";
        public const string ICON_UNGROUP = "buttonItem189.Icon";
        public const string ICON_BRINGTOFRONT = "buttonItem186.Icon";
        public const string ICON_SENDTOBACK = "buttonItem187.Icon";
        public const string ICON_SELECT = "buttonSelect.Icon";
        public const string ICON_ALIGNLEFT = "buttonItem194.Icon";
        public const string ICON_ALIGNCENTER = "buttonItem195.Icon";
        public const string ICON_ALIGNRIGHT = "buttonItem196.Icon";
        public const string ICON_ALIGNTOP = "buttonItem197.Icon";
        public const string ICON_ALIGNMIDDLE = "buttonItem198.Icon";
        public const string ICON_ALIGNBOTTOM = "buttonItem199.Icon";
        public const string ICON_MAKEHORIZONTAL = "buttonItem200.Icon";
        public const string ICON_MAKEVERTICAL = "buttonItem201.Icon";
        public const string ICON_PATTERN = "buttonItem177.Icon";
        public const string ICON_MAKESAMEWIDTH = "buttonItem202.Icon";
        public const string ICON_MAKESAMEHEIGHT = "buttonItem203.Icon";
        /// <summary>
        /// In the line-width icons, ICON_FIVEDOT's value names a FourDot button, so the five-dot
        /// width pairs with that string.
        /// </summary>
        public const string ICON_ONEDOT = "btnDot.Image";
        public const string ICON_TWODOT = "btnTwoDot.Image";
        public const string ICON_THREEDOT = "btnThreeDot.Image";
        public const string ICON_FIVEDOT = "btnFourDot.Image";
        /// <summary>
        /// The value spells Linr in place of Line, unlike ICON_LINE_TYPE_DOT below it.
        /// </summary>
        public const string ICON_LINE_TYPE_SOLID = "btnLinrTypeSolid.Image";
        public const string ICON_LINE_TYPE_DOT = "btnLineTypeDot.Image";
        public const string ICON_LINE_TYPE_DASH = "buttonItem173.Image";
        public const string ICON_LINE_TYPE_LONG_DASH = "buttonItem174.Image";
        public const string ICON_LINE_TYPE_LONG_DASH_DOT = "buttonItem175.Image";
        public const string ICON_LINE_TYPE_LONG_DASH_DOT_DOT = "buttonItem176.Image";
        /// <summary>
        /// The text style, colour, rotate and flip icons all use buttonItem names with the Icon
        /// suffix, while the line-type icons above end in Image.
        /// </summary>
        public const string ICON_REGULAR = "buttonItem180.Icon";
        public const string ICON_BOLD = "buttonItem181.Icon";
        public const string ICON_SHADOW = "buttonItem182.Icon";
        public const string ICON_COLOR_FOREGROUND = "buttonItem178.Icon";
        public const string ICON_COLOR_BACKGROUND = "buttonItem179.Icon";
        public const string ICON_COLOR_TEXT_COLOR = "buttonItem183.Icon";
        public const string ICON_COLOR_TEXT_BACKGROUND_COLOR = "buttonItem184.Icon";
        public const string ICON_COLOR_SHADOW_COLOR = "buttonItem185.Icon";
        public const string ICON_ROTATE_RIGHT_90 = "buttonItem190.Icon";
        public const string ICON_ROTATE_LEFT_90 = "buttonItem191.Icon";
        public const string ICON_FLIP_VERTICAL = "buttonItem192.Icon";
        public const string ICON_FLIP_HORIZONTAL = "buttonItem193.Icon";
        /// <summary>
        /// The move and close screen icons are .bmp resource paths, the only bitmap values in the
        /// class.
        /// </summary>
        public const string ICON_MOVE_SCREEN = "WINDLDR.Resources.MoveScreen.bmp";
        public const string ICON_CLOSE_SCREEN = "WINDLDR.Resources.CloseScreen.bmp";

        // QR Code Display
        public const string SCREEN_QRCODEDISPLAY = "WNV_CONTEXTMENU_SCREEN_QR_CODE_DISPLAY_50";
        /// <summary>
        /// Paired by name with SCREEN_QRCODEDISPLAY above; both follow the same patterns as the
        /// other display keys and button icon strings.
        /// </summary>
        public const string ICON_QRCODEDISPLAY = "buttonQRCodeDisplay.Image";
    }
}

/*
 * Groups the designer's fixed identifiers as public constants in plain classes rather than C#
 * enums. Members are therefore raw strings or integers, and the compiler does not check that a
 * value belongs to its set. The classes hold component type strings, port numbers set aside for
 * special functions, resize handle names, minimum sizes, brush and pen pattern codes, and gradient
 * angles. Being const, the values are copied into calling assemblies at compile time, so changing
 * one needs every user rebuilt.
 */
using System;


namespace WindOINV3.Common.Enums
{
    /// <summary>
    ///  Types of component
    /// </summary>
    public class ComponentTypes
    {
        /// <summary>
        /// Down to QRCODEDISPLAY each value spells its member name exactly, except PICTURE, whose
        /// value is "PICTURECOMPONENT". A mapping from member name to value by spelling therefore
        /// breaks on that one entry.
        /// </summary>
        public const string STANDARDCOMPONENT = "STANDARDCOMPONENT";
        public const string LINE = "LINE";
        public const string POLYLINE = "POLYLINE";
        public const string POLYGON = "POLYGON";
        public const string ARC = "ARC";
        public const string RECTANGLE = "RECTANGLE";
        public const string CIRCLE = "CIRCLE";
        public const string PIE = "PIE";
        public const string TRIANGLE = "TRIANGLE";
        public const string DIAMOND = "DIAMOND";
        public const string PENTAGON = "PENTAGON";
        public const string HEXAGON = "HEXAGON";
        public const string OCTAGON = "OCTAGON";
        public const string FILL = "FILL";


        public const string PICTURE = "PICTURECOMPONENT";
        public const string TEXTCOMPONENT = "TEXTCOMPONENT";
        public const string BITBUTTON = "BITBUTTON";
        public const string WORDBUTTON = "WORDBUTTON";
        public const string KEYBUTTON = "KEYBUTTON";
        public const string BUTTONS = "BUTTONS";
        public const string CALENDAR = "CALENDAR";
        public const string PIECHART = "PIECHART";
        public const string GROUP = "GROUP";


        public const string TIMER = "TIMER";
        public const string MULTISTATELAMP = "MULTISTATELAMP";
        public const string BITCOMMAND = "BITCOMMAND";
        public const string WORDCOMMAND = "WORDCOMMAND";
        public const string GOTOSCREENBUTTON = "GOTOSCREENBUTTON";
        public const string GOTOSCREENCOMMAND = "GOTOSCREENCOMMAND";
        public const string PRINTCOMMAND = "PRINTCOMMAND";
        public const string SCRIPTCOMMAND = "SCRIPTCOMMAND";
        public const string MESSAGEDISPLAY = "MESSAGEDISPLAY";
        public const string MESSAGESWITCHINGDISPLAY = "MESSAGESWITCHINGDISPLAY";
        public const string NUMERICALDISPLAY = "NUMERICALDISPLAY";
        public const string CHARACTERINPUT = "CHARACTERINPUT";
        public const string PICTUREDISPLAY = "PICTUREDISPLAY";
        public const string PILOTLAMP = "PILOTLAMP";
        public const string MULTIBUTTON = "MULTIBUTTON";
        public const string MULTICOMMAND = "MULTICOMMAND";
        public const string KEYPAD = "KEYPAD";
        public const string NUMERICALINPUT = "NUMERICALINPUT";
        public const string METER = "METER";
        public const string ALARMLOGDISPLAY = "ALARMLOGDISPLAY";
        public const string DATALOGDISPLAY = "DATALOGDISPLAY";
        public const string ALARMLISTDISPLAY = "ALARMLISTDISPLAY";
        public const string PRINTBUTTON = "PRINTBUTTON";
        public const string BARCHART = "BARCHART";
        public const string LINECHART = "LINECHART";
        public const string POTENTIOMETER = "POTENTIOMETER";
        public const string SELECTORSWITCH = "SELECTORSWITCH";
        public const string VIDEODISPLAY = "VIDEODISPLAY";
        public const string QRCODEDISPLAY = "QRCODEDISPLAY";

        /// <summary>
        /// Unlike the IDs above, these are mixed-case words rather than component types, and none
        /// of them equals any component ID in this class.
        /// </summary>
        public const string TYPE_TEXT = "Type";
        public const string NUMBER_TEXT = "Number";
        public const string OBJECT_TEXT = "Object";

        /// <summary>
        /// Each of these begins with a dot, and none equals a component ID above; for example
        /// ".TextComponent" differs from TEXTCOMPONENT in both the dot and the case.
        /// </summary>
        public const string CLOSESHAPECOMPONENT = ".ClosedShapeComponent";
        public const string SHAPECOMPONENT = ".ShapeComponent";
        public const string DRAWINGTEXTCOMPONENT = ".TextComponent";
        public const string DRAWINGPICTURECOMPONENT = ".PictureComponent";
    }

    /// <summary>
    /// Hashed Portnumbers that are to be used for special functions
    /// E.g 2101 is path-through source port number of FC4A-direct in FC4A mode
    /// 2540 is path-through destination port number of FT2A.
    /// </summary>
    public class InvalidPortNo
    {
        /// <summary>
        /// All nine values are distinct. 2537 to 2541 form one consecutive block spread over five
        /// members. 2222 and 44818 are the well-known EtherNet/IP UDP and TCP ports.
        /// </summary>
        public const int MAINTENANCE_COMMUNICATION = 2537;
        public const int PATH_THROUGH = 2538;
        public const int MAINTENANCE_FTP_CONTROL_PORT = 2539;
        public const int FC4ADIRECT_PATH_THROUGH = 2101;
        public const int FT2A_PATH_THROUGH = 2540;
        public const int IP_ADDRESS_SEARCH = 52945;
        public const int EIP_UDP = 2222;
        public const int EIP_TCP = 44818;
        public const int MAINTENANCE_FTP_DATA_PORT = 2541;
    }
    
    /// <summary>
    /// Strings of resize points.
    /// </summary>
    public class ResizePoints
    {
        /// <summary>
        /// Eight of the ten values name the corners and edge midpoints of a box; FROM and TO are
        /// separate values that name no box position.
        /// </summary>
        public const string TOPLEFT = "TOPLEFT";
        public const string BOTTOMRIGHT = "BOTTOMRIGHT";
        public const string TOPRIGHT = "TOPRIGHT";
        public const string BOTTOMLEFT = "BOTTOMLEFT";
        public const string TOPMIDDLE = "TOPMIDDLE";
        public const string BOTTOMMIDDLE = "BOTTOMMIDDLE";
        public const string LEFTMIDDLE = "LEFTMIDDLE";
        public const string RIGHTMIDDLE = "RIGHTMIDDLE";
        public const string FROM = "FROM";
        public const string TO = "TO";
    }
    
    /// <summary>
    /// Minimum sizes for resize points. 
    /// </summary>
    public class MinSize
    {
        public const int DEFAULTMINSIZE = 1;
        public const int PICTUREDISPLAYSIZE = 2;
        public const int DRAWINGTEXTSIZE = 5;
        public const int DEFAULTMINSIZEFORGROUP = 20;

        /// <summary>
        /// The four values ending in FORPICANDNONE split by control family: buttons and inputs
        /// share 20, lamps take 2, and displays and charts take 5.
        /// </summary>
        public const int BUTTONSMINSIZEFORPICANDNONE = 20;
        public const int LAMPSMINSIZEFORPICANDNONE = 2;
        public const int INPUTSMINSIZEFORPICANDNONE = 20;
        public const int DISPLAYSANDCHARTMINSIZEFORPICANDNONE = 5;
    }
    
    /// <summary>
    /// Pattern values of brushes and pens for Background and foreground pattern
    /// </summary>
    public class SpecialPattern
    {
        /// <summary>
        /// The codes are not contiguous: no member takes 1, 5, 6 or 16 to 29.
        /// BACK100_RECT_INDENTATION below shares the value 4 with FORE50, so the two cannot both be
        /// case labels in one switch, and a bare 4 does not tell which is meant.
        /// </summary>
        public const int Invalid = -1;
        public const int NONE = 0;
        public const int FORE100 = 2;
        public const int FORE25 = 3;
        public const int FORE50 = 4;
        public const int BACK100 = 7;
        public const int HORIZONTAL = 8;
        public const int VERTICAL = 9;
        public const int SLANTUP = 10;
        public const int SLANTDOWN = 11;
        public const int CROSSHATCH = 12;
        public const int TINT = 13;
        /// <summary>
        /// Codes 30 to 37 repeat, in the same order, the eight direction names of
        /// GradationPatternAngles. The same name carries code 30 here and angle 225 there, through
        /// to code 37 and angle 180. Codes 38 to 43 have no matching angle.
        /// </summary>
        public const int TOP_LEFT_TO_BOTTOM_RIGHT = 30;
        public const int TOP_TO_BOTTOM = 31;
        public const int TOP_RIGHT_TO_BOTTOM_LEFT = 32;
        public const int RIGHT_TO_LEFT = 33;
        public const int BOTTOM_RIGHT_TO_TOP_LEFT = 34;
        public const int BOTTOM_TO_TOP = 35;
        public const int BOTTOM_LEFT_TO_TOP_RIGHT = 36;
        public const int LEFT_TO_RIGHT = 37;
        public const int CENTER_TO_SIDE = 38;
        public const int SIDE_TO_CENTER = 39;
        public const int LEFT_AND_RIGHT_TO_MIDDLE = 40;
        public const int MIDDLE_TO_LEFT_AND_RIGHT = 41;
        public const int TOP_AND_BOTTOM_TO_MIDDLE = 42;
        public const int MIDDLE_TO_TOP_AND_BOTTOM = 43;
        public const int BACK100_RECT_INDENTATION = 4;
        /// <summary>
        /// Gradient 14 and VGradient 15 sit between TINT 13 and the 30s block, outside the 30 to 43
        /// range of named gradient directions.
        /// </summary>
        public const int Gradient = 14;
        public const int VGradient = 15;
    }
    
    /// <summary>
    /// Angles of gradation patterns in brushes and pens
    /// </summary>
    public class GradationPatternAngles
    {
        /// <summary>
        /// Angles are whole degrees in steps of 45, one per direction. Each direction and its
        /// reverse differ by 180, for example TOP_TO_BOTTOM 270 against BOTTOM_TO_TOP 90, and
        /// RIGHT_TO_LEFT is written as 360 rather than 0.
        /// </summary>
        public const int TOP_LEFT_TO_BOTTOM_RIGHT = 225;
        public const int TOP_TO_BOTTOM = 270;
        public const int TOP_RIGHT_TO_BOTTOM_LEFT = 315;
        public const int RIGHT_TO_LEFT = 360;
        public const int BOTTOM_RIGHT_TO_TOP_LEFT = 45;
        public const int BOTTOM_TO_TOP = 90;
        public const int BOTTOM_LEFT_TO_TOP_RIGHT = 135;
        public const int LEFT_TO_RIGHT = 180;
    }
}

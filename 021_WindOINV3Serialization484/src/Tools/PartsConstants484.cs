namespace WindOINV3.Serialization484.Tools
{
    /// <summary>
    /// Part IDs that SerializationManager484 matches in the parts link data. The values are the
    /// part IDs that SerializationManagerBase and the NV3 converter factory match by number.
    /// </summary>
    public static class IPartsID
    {
        public const byte ID_2STATE_LAMP = 12;
        public const byte ID_BARCHART = 14;
        public const byte ID_CALENDAR = 17;
        public const byte ID_NUMERICAL_DISPLAY = 18;
        public const byte ID_NUMERICAL_INPUT = 19;
        public const byte ID_PIECHART = 20;
        public const byte ID_METER = 21;
        public const byte ID_LINECHART = 26;
        public const byte ID_CHARACTER_INPUT = 27;
        public const byte ID_MESSAGE_SWITCHING_DISPLAY = 28;
        public const byte ID_MESSAGE_DISPLAY = 30;
        public const byte ID_ALARM_LOG_DISPLAY = 31;
        public const byte ID_MULTI_STATE_LAMP = 32;
        public const byte ID_SCREEN_CHANGE = 50;
        public const byte ID_WRITE = 51;
        public const byte ID_MOVE = 52;
        public const byte ID_SCRIPT1 = 54;
        public const byte ID_WORD_WRITE_CONSTANT = 56;
        public const byte ID_WORD_WRITE_EXTERNAL_DEVICE = 57;
        public const byte ID_POPUP_SCREEN = 70;
        public const byte ID_CLOSE_ALL_POPUP = 71;
        public const byte ID_PRINT_SCREEN = 72;

        // Parts read as in NV3 (handed to the base factory); no file names their numbers.
        public const byte ID_RESET = 200;
        public const byte ID_SET = 201;
        public const byte ID_MOMENTARY = 202;
        public const byte ID_ALTERNATE = 203;
        public const byte ID_MULTIPLEXED_DISPLAY = 204;
        public const byte ID_ANIMATION = 205;
        public const byte ID_ALARM_POPUP = 206;
        public const byte ID_I_NO_CONTACT_TIP = 207;
        public const byte ID_I_NC_CONTACT = 208;
        public const byte ID_R_TRIG = 209;
        public const byte ID_F_TRIG = 210;
        public const byte ID_RANGE_JUDGE = 211;
        public const byte ID_TOTALIZE = 212;
        public const byte ID_SQUARE_ROOT = 213;
        public const byte ID_SCALING = 214;
        public const byte ID_RANGE_SCALING = 215;
        public const byte ID_MANIPULATE_SIGN = 216;
        public const byte ID_SERIAL_DATA_CONVERT = 217;
        public const byte ID_DISPLAY_PARA_CHANGE = 218;
        public const byte ID_REC_COPY = 219;
    }

    /// <summary>
    /// Shape type and fill type codes of a draw object, as SerializationManagerBase matches them.
    /// </summary>
    public static class DrawObjectStruct
    {
        public const byte IS_LINE = 2;
        public const byte IS_LINE_ARROW = 3;
        public const byte IS_RECTANGLE = 4;
        public const byte IS_POLYLINE_ARROW = 5;
        public const byte IS_ELLIPSE = 6;
        public const byte IS_FILLED_REC_ELL_POLY = 7;

        public const byte IS_STROKED_ELLIPSE = 1;
        public const byte IS_ELLIPSE_ARC = 2;
        public const byte IS_ELLIPSE_PIE = 3;
        public const byte IS_FILLED_STROKED = 4;
        public const byte IS_ELLIPSE_ARC_STEPPED = 5;
        public const byte IS_ELLIPSE_PIE_STEPPED = 6;
    }

    /// <summary>
    /// The file-type byte two bytes after a write part's action mode: 1 marks a key command.
    /// </summary>
    public static class OIPartFileType
    {
        public const byte STS_CTRL = 1;
    }

    /// <summary>
    /// Bits of a write or move part's action mode byte: bit 4 picks a bit write for write parts,
    /// bit 2 a bit move for move parts.
    /// </summary>
    public static class OIPartsActionMode
    {
        public const int SOURCE_CODE_INDEX = 2;
        public const int OP_CODE_INDEX = 4;
    }
}

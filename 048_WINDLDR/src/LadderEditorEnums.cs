using WindLDR.Globals.Constants;

namespace WINDLDR
{
    /// <summary>
    /// Cursor IDs of the ladder editor's tools, as the document tag (DATA_TEXT) carries them.
    /// Where a tool has its entry in CursorTypes, it is that entry; the code names no value for
    /// the others, so they are numbered apart from every cursor ID.
    /// </summary>
    public enum LadderEditorCommand
    {
        LDR_CHOICE_MOUSE_POINTER = CursorTypes.CursorHead,
        LDR_CHOICE_ERASE = CursorTypes.EraseLine,
        LDR_CHOICE_ERASE_SINGLE_LINE = 1501,
        LDR_COILS_FUNCTION_PARAMETER = 1502
    }

    /// <summary>
    /// Cursor IDs of the instructions that get a default configuration or preset data when they
    /// are placed (see LadderEditorPage); each is the instruction's entry in CursorTypes.
    /// </summary>
    public enum LadderEditorCoil
    {
        LDR_COILS_DAILY_TIMER = CursorTypes.YEARLY,
        LDR_COILS_WEEKLY_TIMER = CursorTypes.WEEKLYTIMER,
        LDR_COILS_RAMP_TABLE_SETTING = CursorTypes.ARAMP,
        LDR_COILS_CX_COMMUNICATION = CursorTypes.MSG,
        LDR_COILS_PID = CursorTypes.PID,
        LDR_COILS_PIDT_TUNE = CursorTypes.PIDTOUCH,
        LDR_COILS_PIDD_TUNE = 1503,
        LDR_COILS_DIFTIMER = CursorTypes.PULS,
        LDR_COILS_ATIMER = CursorTypes.RAMP,
        LDR_COILS_ANDOUT = CursorTypes.PWM,
        LDR_COILS_BSET = CursorTypes.ZRN
    }

    /// <summary>
    /// Cursor IDs that choose the help file of an instruction (LDRMainController). PWM is its
    /// entry in CursorTypes; the others have none there and are numbered apart.
    /// </summary>
    public enum CursorMoveType
    {
        PWM = CursorTypes.PWM,
        USERDEFINEDMACRO = 1504,
        TIME_PROPORTIONAL_OUTPUT,
        TIME_PROPORTIONAL_OUTPUT_RE,
        MCITA,
        MCITB,
        MCITC,
        PIDB_SAMPLE,
        S_PID_RUN,
        AT_STUNING_RUNE,
        PID_MATH_A,
        PID_MATH_E,
        PID_MATH_R,
        ENCODER,
        HSEVTREADCOUNT,
        HIGHSPDCTR,
        HIGHSPDCTR_RE
    }

    /// <summary>
    /// Index of each comment download setting of a program (CommentDownloadData.Settings), in
    /// the order that class reads them: 0 tags, 1 exclude SDR/SIR, 2 rung comments, 3 custom
    /// monitors, 4 file name, 5 bookmarks, 6 rung comment formats, 7 remote host list, 8 e-mail
    /// address book (9 is the FBD text objects); 11 and 12 are the program configuration and EDS, as
    /// MainController sets them, and the recipes take 10.
    /// </summary>
    public enum COMMENT_DOWNLOAD
    {
        TAG,
        TAGCOMMENTS_EXCLUDE_SDRSIR,
        RUNGCOMMENTS,
        CUSTOMMONITORS,
        FILENAME,
        BOOKMARKS,
        RUNG_COMMENT_FORMATS,
        REMOTE_HOST_LIST,
        EMAIL_ADDRESS_BOOK,
        RECIPIE = 10,
        PLCCONFIGURATION_PROGRAM_CONFIGURATION = 11,
        EDS = 12
    }

    /// <summary>
    /// Tags of the main menu's cursors: the window capture cursor carries 7007 in its tag
    /// (MainController), which LadderEditorPage checks before a capture.
    /// </summary>
    public enum MainMenuEnums
    {
        UISC_CHOICE_CALLBACK_CAPTURE_BMP = 7007
    }

    /// <summary>
    /// What a selection change in the ladder editor acts on (the cursor ID that
    /// ScreenManager.ChangeSelectionArea takes): 0 the comments, as comment mode's select-all passes.
    /// </summary>
    public enum GenDataTypes
    {
        COMMENT = 0
    }

    /// <summary>
    /// How ScreenManager.ChangeSelectionArea selects (its selection criterion): 2 selects all in
    /// comment mode, as the command 2016 passes it.
    /// </summary>
    public enum SelectionType
    {
        CommentModeSelectAll = 2
    }

    /// <summary>
    /// Operand ranges that the Bluetooth settings check (LDRMainController) ORs together for
    /// TagValidator.OperandRangeCheck, one bit a range.
    /// </summary>
    [System.Flags]
    public enum OperandRange : ushort
    {
        _50 = 0x01,
        _50_RANGE = 0x02,
        SYSTEM_USE = 0x04,
        SYSTEM_USE_RANGE = 0x08,
        _99M = 0x10
    }

    /// <summary>
    /// A feedback line of a function block diagram: a function block that only carries a signal
    /// back, so searches over the numbered function blocks pass it by.
    /// </summary>
    public interface IFBDFeedBackLine : FBCommonInterfaces.IFunctionBlock
    {
    }
}

namespace WindOINV3.Common
{
    public class UseScriptFunctionality
    {
        #region Default Property Values in Parent Pagw
        //Default value for program 
        public const string PROGRAM_NAME = "Test Project";
        #endregion

        public const string BASE_SCREEN = "Base Screen";
        public const string POPUP_SCREEN = "Popup Screen";   
    }
    /// <summary>
    /// E_WINDOWS is OR-ed in as a flag, so 1 | 16 gives 17; 50 already has bit 16 set. The DRAW_
    /// values count separately from 0.
    /// </summary>
    public class FontType
    {
        public const int E_STANDARD = 1;
        public const int E_OUT_WESTERN = 50;
        public const int E_STROKE = 34;
        public const int E_7_SEGMENT = 66;
        //Font type is OR-ed with 16 if the font type is windows font.
        public const int E_WINDOWS = 16;
        //No font type set (outline font panels).
        public const int UNKNOWN = 0;
        //Drawing font type
        public const int DRAW_STANDARD = 0;
        public const int DRAW_STROKE = 1;
        public const int DRAW_7_SEGMENT = 2;
    }
}

/*
 * Marks buttons left out of video playback rendering, both by station code and by a restore ID.
 * That ID equals ObjectDefPreValue.VIDEODISPLAY_IMAGE.
 */
namespace WindLDR.Globals.Constants
{
    public class NotDrawKeyButtonOfGroup
    {
        /// <summary>
        /// 動画再生のレンダリングから除外するボタンのStationCode
        /// 管理番号3523対応
        /// </summary>
        public const string VIDEODISPLAY_NOT_DISPLAY_BTN_CODE = "FE08";

        /// <summary>
        /// 動画再生のレンダリングから除外するボタンのForm.ObjRepIDに格納されている値
        /// 管理番号3523対応
        /// </summary>
        public const int VIDEODISPLAY_NOT_DISPLAY_RESTORE_REPID = 6505;
    }
}

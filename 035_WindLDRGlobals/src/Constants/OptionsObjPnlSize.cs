namespace WindLDR.Globals.Constants
{
    /// <summary>
    /// Heights of the option panel for each object kind, all sharing the common width WIDTH.
    /// </summary>
    public class OptionsObjPnlSize
    {
        /// <summary>
        /// (ForPanel)共通 全体の幅
        /// </summary>
        public const int WIDTH = 736;

        /// <summary>  
        /// キーパッド OptionsObjPnlSize OK
        /// </summary>
        public const int KEYPAD_H = 507;

        /// <summary>
        /// 多灯ランプ OptionsObjPnlSize OK
        /// </summary>
        public const int MUILTLAMP_H = 361; //7世代

        /// <summary>  
        /// セレクタースイッチ OptionsObjPnlSize OK
        /// </summary>
        public const int SELECTORSWITCH_H = 507;

        /// <summary>
        /// ポテンショメータ OptionsObjPnlSize OK
        /// </summary>
        public const int POTENTIOMETER_H = 437; //7世代

        /// <summary>
        /// 画像切替 OptionsObjPnlSize OK
        /// </summary>
        public const int PICTUREDISPLAY_H = 70; //7世代

        /// <summary>  
        /// メータ OptionsObjPnlSize OK
        /// </summary>
        public const int METER_H = 240; //7世代

        /// <summary>
        /// 円グラフ OptionsObjPnlSize OK
        /// </summary> 
        public const int PIECHART_H = 240; //7世代

        /// <summary>
        /// 棒グラフ OptionsObjPnlSize OK
        /// </summary>
        public const int BARCHART_H = 410;

        /// <summary>
        /// 折れ線グラフ
        /// </summary>
        public const int LINECHART_H = 601;

        /// <summary>
        /// 表示器・数値入力共通 OptionsObjPnlSize OK
        /// </summary>
        public const int DISPLAYGROUP_H = 487; //7世代

        /// <summary>
        /// アラーム・トレンド表示器共通 OptionsObjPnlSize OK
        /// </summary>
        public const int ALARMLISTDISPLAY_H = 430;

        /// <summary>
        /// 動画再生表示器共通 OptionsObjPnlSize OK
        /// </summary>
        public const int VIDEODISPLAYGROUP_H = 600;

        /// <summary>
        /// 表示器以外のレイアウト OptionsObjPnlSize OK
        /// </summary>
        public const int DISPLAY_H = 307;

        /// <summary>
        /// メッセージ表示　OptionsObjPnlSize OK
        /// </summary>
        public const int MESSAGEDISPLAY_H = 407;

        /// <summary>
        /// QRコード表示 OptionsObjPnlSize OK
        /// </summary>
        public const int QRCODEDISPLAY_H = 180;

        /// <summary>
        /// 旧FC系アップデート
        /// </summary>
        public const int OTHERS_H = 329; //7世代

    }
}

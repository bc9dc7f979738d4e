namespace WindOINV3.Common.Enums
{
    /// <summary>
    /// ヘルプファイルのID
    /// </summary>
    public static class HelpFileID
    {
        /// <summary>
        /// 上位フォルダ名
        /// </summary>
        public const string UPPER_FOLDER = @"ConfigurationData";

        /// <summary>
        /// プリファレンス設定画面HIDD
        /// </summary>
        public const int HIDD_PREFERENCE_SETTINGS = 110101;

        /// <summary>
        /// プロジェクト復元画面HIDD
        /// </summary>
        public const int HIDD_PROJECT_RECOVERY = 110201;

        /// <summary>
        /// グリッド表示設定画面HIDD
        /// </summary>
        public const int HIDD_GRIDSETUP = 110301;

        /// <summary>
        /// ユーザ設定[全般]画面HIDD
        /// </summary>
        public const int HIDD_USERSETTINGS_GENERAL = 110401;

        /// <summary>
        /// ユーザ設定[デフォルト設定]画面HIDD
        /// </summary>
        public const int HIDD_USERSETTINGS_DEFAULTPREFERENCES = 110405;

        /// <summary>
        /// ユーザ設定[保存]画面HIDD
        /// </summary>
        public const int HIDD_USERSETTINGS_SAVE = 110402;

        /// <summary>
        /// ユーザ設定[カスタマイズ]画面HIDD
        /// </summary>
        public const int HIDD_USERSETTINGS_CUSTOMIZE = 110403;

        /// <summary>
        /// ユーザ設定[リソースダウンロード]画面HIDD
        /// </summary>
        public const int HIDD_USERSETTINGS_RESOURCES = 110404;

        /// <summary>
        /// ツリービュー表示の設定画面[画面一覧]画面HIDD
        /// </summary>
        public const int HIDD_WORKSPACE_SETUP_SCREENLIST = 110501;

        /// <summary>
        /// ツリービュー表示の設定画面[設計部品一覧]画面HIDD
        /// </summary>
        public const int HIDD_WORKSPACE_SETUP_OBJECTLIST = 110502;

        /// <summary>
        /// ツリービュー表示の設定画面[共通部品一覧]画面HIDD
        /// </summary>
        public const int HIDD_WORKSPACE_SETUP_PARTSLIST = 110503;

        /// <summary>
        /// [画面を開く]画面HIDD
        /// </summary>
        public const int HIDD_SCREENS_OPEN = 120101;

        /// <summary>
        /// [画面を閉じる]画面HIDD
        /// </summary>
        public const int HIDD_SCREENS_CLOSE = 120201;

        /// <summary>
        /// [画面を複製する]画面HIDD
        /// </summary>
        public const int HIDD_SCREENS_DUPLICATE = 120301;

        /// <summary>
        /// [画面を削除する]画面HIDD
        /// </summary>
        public const int HIDD_SCREENS_DELETE = 120401;

        /// <summary>
        /// [直線・四角形・楕円]画面HIDD
        /// </summary>
        public const int HIDD_DRAWINGS_SHAPES_LINE = 130101;

        /// <summary>
        /// [塗りつぶし]画面HIDD
        /// </summary>
        public const int HIDD_DRAWINGS_SHAPES_FILL = 130201;

        /// <summary>
        /// [指定図形描画]画面
        /// </summary>
        public const int HIDD_DRAWINGS_PICTURE = 130301;

        /// <summary>
        /// [文字列]画面HIDD
        /// </summary>
        public const int HIDD_DRAWINGS_TEXT = 130401;

        /// <summary>
        /// 二値ボタン部品[全般画]面HIDD
        /// </summary>
        public const int HIDD_PARTS_BITBUTTON_GENERAL = 140101;

        /// <summary>
        /// ワードボタン部品[全般]画面HIDD
        /// </summary>
        public const int HIDD_PARTS_WORDBUTTON_GENERAL = 140201;

        /// <summary>
        /// 画面切替ボタン部品[全般]画面HIDD
        /// </summary>
        public const int HIDD_PARTS_GOTOSCREENBUTTON_GENERAL = 140301;

        /// <summary>
        /// 印刷ボタン部品[全般]画面HIDD
        /// </summary>
        public const int HIDD_PARTS_PRINTBUTTON_GENERAL = 140401;

        /// <summary>
        /// キーボタン部品[全般]画面HIDD
        /// </summary>
        public const int HIDD_PARTS_KEYBUTTON_GENERAL = 140501;

        /// <summary>
        /// マルチボタン部品[全般]画面HIDD
        /// </summary>
        public const int HIDD_PARTS_MULTI_BUTTON_GENERAL = 140601;

        /// <summary>
        /// キーパッド部品[全般]画面HIDD
        /// </summary>
        public const int HIDD_PARTS_KEYPAD = 140701;

        /// <summary>
        /// セレクタスイッチ部品[全般]画面HIDD
        /// </summary>
        public const int HIDD_PARTS_SELECTORSWITCH_GENERAL = 140801;

        /// <summary>
        /// セレクタスイッチノッチ設定画面HIDD
        /// </summary>
        public const int HIDD_NOTCH_SETTINGS = 140802;

        /// <summary>
        /// ポテンショ部品[全般]画面HIDD
        /// </summary>
        public const int HIDD_PARTS_POTENTIOMETER_GENERAL = 140901;

        /// <summary>
        /// パイロットランプ[全般]画面HIDD
        /// </summary>
        public const int HIDD_PARTS_PILOTLAMP_GENERAL = 141001;

        /// <summary>
        /// マルチステートランプ[全般]画面HIDD
        /// </summary>
        public const int HIDD_PARTS_MULTI_STATELAMP_GENERAL = 141101;

        /// <summary>
        /// マルチステートランプ[ステート]画面HIDD
        /// </summary>
        public const int HIDD_PARTS_MULTI_STATELAMP_STATE = 141102;

        /// <summary>
        /// マルチステートランプ[ステート]－[ステートの設定]画面HIDD
        /// </summary>
        public const int HIDD_MULTI_STATELAMP_STATESETTINGS = 141103;

        /// <summary>
        /// 数値入力部品[全般]画面HIDD
        /// </summary>
        public const int HIDD_PARTS_NUMERICALINPUT_GENERAL = 141201;

        /// <summary>
        /// 文字列入力部品[全般]画面HIDD
        /// </summary>
        public const int HIDD_PARTS_CHARACTERINPUT_GENERAL = 141301;

        /// <summary>
        /// 図形表示部品[全般]画面HIDD
        /// </summary>
        public const int HIDD_PARTS_PICTUREDISPLAY_GENERAL = 141401;

        /// <summary>
        /// 図形表示部品[表示条件]画面HIDD
        /// </summary>
        public const int HIDD_PARTS_PICTUREDISPLAY_VIEW = 141402;

        /// <summary>
        /// 図形表示部品[動的回転]画面HIDD
        /// </summary>
        public const int HIDD_PARTS_PICTUREDISPLAY_DYNAMIC_ROTATION = 141403;

        /// <summary>
        /// 図形表示部品[デバイスで指定]-[図形作成]画面HIDD
        /// </summary>
        public const int HIDD_PARTS_PICTUREDISPLAY_SPECIFY_FROM_PICTURE = 141404;

        /// <summary>
        /// 文字列表示部品[全般]画面HIDD
        /// </summary>
        public const int HIDD_PARTS_MESSAGEDISPLAY_GENERAL = 141501;

        /// <summary>
        /// 文字列表示部品[オプション]画面HIDD
        /// </summary>
        public const int HIDD_PARTS_MESSAGEDISPLAY_OPTION = 141502;

        /// <summary>
        /// 文字列選択表示部品[全般]画面HIDD
        /// </summary>
        public const int HIDD_PARTS_MESSAGESWITCHINGDISPLAY_GENERAL = 141601;

        /// <summary>
        /// 文字列選択表示部品[文字列]画面HIDD
        /// </summary>
        public const int HIDD_PARTS_MESSAGESWITCHINGDISPLAY_MESSAGE = 141602;

        /// <summary>
        /// アラーム一覧表示部品[全般]画面HIDD
        /// </summary>
        public const int HIDD_PARTS_ALARMLISTDISPLAY_GENERAL = 141701;

        /// <summary>
        /// アラーム一覧表示部品[一覧設定]画面HIDD
        /// </summary>
        public const int HIDD_PARTS_ALARMLISTDISPLAY_LIST = 141702;

        /// <summary>
        /// アラーム一覧表示部品[一覧設定]-[個別一覧設定]画面HIDD
        /// </summary>
        public const int HIDD_ALARMLISTDISPLAY_INDIVIDUALSETTINGS = 141703;

        /// <summary>
        /// アラーム一覧表示部品[表示条件]画面HIDD
        /// </summary>
        public const int HIDD_PARTS_ALARMLISTDISPLAY_VIEW = 141704;

        /// <summary>
        /// アラーム一覧表示部品[フォーマット]画面HIDD
        /// </summary>
        public const int HIDD_PARTS_ALARMLISTDISPLAY_FORMAT = 141705;

        /// <summary>
        /// アラーム一覧表示部品[表示項目]画面HIDD
        /// </summary>
        public const int HIDD_PARTS_ALARMLISTDISPLAY_OPTIONS = 141706;

        /// <summary>
        /// アラームログ表示部品[全般]画面HIDD
        /// </summary>
        public const int HIDD_PARTS_ALARMLOGDISPLAY_GENERAL = 141801;

        /// <summary>
        /// アラームログ表示部品[ログ]画面HIDD
        /// </summary>
        public const int HIDD_PARTS_ALARMLOGDISPLAY_LOG = 141802;

        /// <summary>
        /// アラームログ表示部品[表示条件]画面HIDD
        /// </summary>
        public const int HIDD_PARTS_ALARMLOGDISPLAY_VIEW = 141803;

        /// <summary>
        /// アラームログ表示部品[フォーマット]画面HIDD
        /// </summary>
        public const int HIDD_PARTS_ALARMLOGDISPLAY_FORMAT = 141804;

        /// <summary>
        /// アラームログ表示部品[表示項目]画面HIDD
        /// </summary>
        public const int HIDD_PARTS_ALARMLOGDISPLAY_OPTIONS = 141805;

        /// <summary>
        /// データログ表示部品[全般]画面HIDD
        /// </summary>
        public const int HIDD_PARTS_DATALOGDISPLAY_GENERAL = 143501;

        /// <summary>
        /// データログ表示部品[ログ]画面HIDD
        /// </summary>
        public const int HIDD_PARTS_DATALOGDISPLAY_LOG = 143502;

        /// <summary>
        /// データログ表示部品[表示条件]画面HIDD
        /// </summary>
        public const int HIDD_PARTS_DATALOGDISPLAY_VIEW = 143503;

        /// <summary>
        /// データログ表示部品[フォーマット]画面HIDD
        /// </summary>
        public const int HIDD_PARTS_DATALOGDISPLAY_FORMAT = 143504;

        /// <summary>
        /// データログ表示部品[表示項目]画面HIDD
        /// </summary>
        public const int HIDD_PARTS_DATALOGDISPLAY_OPTIONS = 143505;

        /// <summary>
        /// 数値表示部品[全般]画面HIDD
        /// </summary>
        public const int HIDD_PARTS_NUMERICALDISPLAY_GENERAL = 141901;

        /// <summary>
        /// カレンダー部品[全般]画面HIDD
        /// </summary>
        public const int HIDD_PARTS_CALENDAR_GENERAL = 142001;

        /// <summary>
        /// カレンダー部品[アラーム]画面HIDD
        /// </summary>
        public const int HIDD_PARTS_CALENDAR_ALARM = 142002;

        /// <summary>
        /// 棒グラフ部品[全般]画面HIDD
        /// </summary>
        public const int HIDD_PARTS_BARCHART_GENERAL = 142101;

        /// <summary>
        /// 棒グラフ部品[データ]画面HIDD
        /// </summary>
        public const int HIDD_PARTS_BARCHART_DATA = 142102;

        /// <summary>
        /// 折れ線グラフ部品[全般]画面HIDD
        /// </summary>
        public const int HIDD_PARTS_LINECHART_GENERAL = 142201;

        /// <summary>
        /// 折れ線グラフ部品[Ｙ軸]画面HIDD
        /// </summary>
        public const int HIDD_PARTS_LINECHART_Y_AXIS = 142202;

        /// <summary>
        /// 折れ線グラフ部品[Ｘ軸]画面HIDD
        /// </summary>
        public const int HIDD_PARTS_LINECHART_X_AXIS = 142203;

        /// <summary>
        /// 折れ線グラフ部品[折れ線グラフ]画面HIDD
        /// </summary>
        public const int HIDD_PARTS_LINECHART_VIEW = 142205;

        /// <summary>
        /// 円グラフ部品[全般]画面HIDD
        /// </summary>
        public const int HIDD_PARTS_PIECHART_GENERAL = 142301;

        /// <summary>
        /// メータ部品[全般]画面HIDD
        /// </summary>
        public const int HIDD_PARTS_METER_GENERAL = 142401;

        /// <summary>
        /// メータ部品[範囲]画面HIDD
        /// </summary>
        public const int HIDD_PARTS_METER_RANGE = 142402;

        /// <summary>
        /// ビットライトコマンド部品[全般]画面HIDD
        /// </summary>
        public const int HIDD_PARTS_BITWRITECOMMAND_GENERAL = 142501;

        /// <summary>
        /// ワードライトコマンド部品[全般]画面HIDD
        /// </summary>
        public const int HIDD_PARTS_WORDWRITECOMMAND_GENERAL = 142601;

        /// <summary>
        /// 画面切替コマンド部品[全般]画面HIDD
        /// </summary>
        public const int HIDD_PARTS_GOTOSCREENCOMMAND_GENERAL = 142701;

        /// <summary>
        /// 印刷コマンド部品[全般]画面HIDD
        /// </summary>
        public const int HIDD_PARTS_PRINTCOMMAND_GENERAL = 142801;

        /// <summary>
        /// スクリプトライトコマンド部品[全般]画面HIDD
        /// </summary>
        public const int HIDD_PARTS_SCRIPTCOMMAND_GENERAL = 142901;

        /// <summary>
        /// マルチコマンド部品[全般]画面HIDD
        /// </summary>
        public const int HIDD_PARTS_MULTI_COMMAND_GENERAL = 143001;

        /// <summary>
        /// タイマ部品[全般]画面HIDD
        /// </summary>
        public const int HIDD_PARTS_TIMER_GENERAL = 143101;

        /// <summary>
        /// ビューブラウザー部品
        /// </summary>
        public const int HIDD_PARTS_VIEWBROWSER = 143201;

        /// <summary>
        /// トリガ条件設定部品[全般]設定画面HIDD
        /// </summary>
        public const int HIDD_TRIGGER_CONDITION_SETTINGS = 143301;

        /// <summary>
        /// [置き換え]画面HIDD
        /// </summary>
        public const int HIDD_REPLACE = 150101;

        /// <summary>
        /// [置き換え]-[フォント]画面HIDD
        /// </summary>
        public const int HIDD_REPLACE_FONT = 150102;

        /// <summary>
        /// プロジェクト通信設定画面HIDD
        /// </summary>
        public const int HIDD_PROJECT_COMMUNICATION_SETTINGS = 160101;

        /// <summary>
        /// [ターゲットと通信]-[ターゲットのIPアドレス設定]ダウンロード画面HIDD
        /// </summary>
        public const int HIDD_TARGET_IP_ADDRESS_DOWNLOAD = 160201;

        /// <summary>
        /// [ターゲットと通信]-[ターゲットのIPアドレス設定]ダウンロード画面以外HIDD
        /// </summary>
        public const int HIDD_TARGET_IP_ADDRESS = 160301;

        /// <summary>
        /// [IPアドレス設定ファイル生成]画面HIDD
        /// </summary>
        public const int HIDD_IP_ADDRESS_MANAGER = 160401;

        /// <summary>
        /// IPアドレス設定探索中HIDD
        /// </summary>
        public const int HIDD_IP_ADDRESS_SEARCHING = 161301;

        /// <summary>
        /// [ターゲットと通信]-[ダウンロード]ダウンロード時HIDD
        /// </summary>
        public const int HIDD_ONLINE_DOWNLOAD = 160501;

        /// <summary>
        /// [ターゲットと通信]-[アップロード]画面HIDD
        /// </summary>
        public const int HIDD_ONLINE_UPLOAD = 160601;

        /// <summary>
        /// [外部デバイス/ストレージエリアからアップロード]画面HIDD
        /// </summary>
        public const int HIDD_UPLOAD_DATA_FROM_EXTERNALMEMORYDEVICE = 160701;

        /// <summary>
        /// [外部デバイス/ストレージエリア選択]外部デバイスで[フォルダを選択...]を選択したとき表示される画面HIDD
        /// </summary>
        public const int HIDD_SELECT_EXTERNALMEMORYDEVICEDEVICE_FOLDER = 160801;

        /// <summary>
        /// [ターゲット情報]画面HIDD
        /// </summary>
        public const int HIDD_TARGET_INFORMATION = 160901;

        /// <summary>
        /// [フォント情報]画面HIDD
        /// </summary>
        public const int HIDD_TARGET_FONT_INFORMATION = 161001;

        /// <summary>
        /// [外部デバイス情報]画面HIDD
        /// </summary>
        public const int HIDD_TARGET_EXTERNALMEMORYDEVICE_INFORMATION = 161101;

        /// <summary>
        /// [通信ドライバ情報]画面HIDD
        /// </summary>
        public const int HIDD_TARGET_COMMUNICATIONDRIVER_INFORMATION = 161201;

        /// <summary>
        /// プロジェクト
        /// </summary>
        public const int HIDD_PROJECTSETTINGS_SYSTEM = 170101;

        /// <summary>
        /// [ホスト通信I/F]画面HIDD
        /// </summary>
        public const int HIDD_PROJECTSETTINGS_COMM_INTERFACE = 170102;

        /// <summary>
        /// [通信ドライバ]画面HIDD
        /// </summary>
        public const int HIDD_PROJECTSETTINGS_COMM_DRIVER = 170103;

        /// <summary>
        /// [通信ドライバ拡張機能]画面HIDD
        /// </summary>
        public const int HIDD_COMM_DRIVER_EXTENSION = 170104;

        /// <summary>
        /// [通信ドライバ拡張機能]-[ネットワーク]-[Ethernet]画面HIDD
        /// </summary>
        public const int HIDD_PROJECTSETTINGS_COMM_DRIVER_NETWORK = 170105;

        /// <summary>
        /// [OILINK]画面HIDD
        /// </summary>
        public const int HIDD_PROJECTSETTINGS_OILINK = 170106;

        /// <summary>
        /// [ユーザ通信]画面HIDD
        /// </summary>
        public const int HIDD_PROJECTSETTINGS_USERCOMM = 170107;

        /// <summary>
        /// [サブホスト通信]画面HIDD
        /// </summary>
        public const int HIDD_PROJECTSETTINGS_SUBHOSTCOMM = 170108;

        /// <summary>
        /// [外部デバイス]画面
        /// </summary>
        public const int HIDD_PROJECTSETTINGS_EXTERNALMEMORYDEVICE = 170109;

        /// <summary>
        /// 自動実行画面HIDD
        /// </summary>
        public const int HIDD_PROJECTSETTINGS_AUTORUN = 170110;

        /// <summary>
        /// [ウェブサーバー]画面HIDD
        /// </summary>
        public const int HIDD_PROJECTSETTINGS_WEBSERVER = 170112;

        /// <summary>
        /// [プロジェクト情報]画面HIDD
        /// </summary>
        public const int HIDD_PROJECTSETTINGS_PROJECTDETAILS = 170113;

        /// <summary>
        /// [フォント設定]画面HIDD
        /// </summary>
        public const int HIDD_PROJECTSETTINGS_FONTSETTINGS = 170114;

        /// <summary>
        /// [ABBCONFIGURE名設定]画面HIDD
        /// </summary>
        public const int HIDD_PROJECTSETTINGS_ABBCONFIGURENAME = 170115;

        /// <summary>
        /// [F8実機搭載用にプロジェクト仕様回線]画面HIDD
        /// </summary>
        public const int HIDD_PROJECTSETTINGS_COMPATIBLE = 170116;

        /// <summary>
        /// [プリンタ]画面HIDD
        /// </summary>
        public const int HIDD_PROJECTSETTINGS_PRINTER = 170117;

        /// <summary>
        /// [FTPサーバー]画面HIDD
        /// </summary>
        public const int HIDD_PROJECTSETTINGS_FTPSERVER = 170118;

        /// <summary>
        /// [SMTPサーバー]画面HIDD
        /// </summary>
        public const int HIDD_PROJECTSETTINGS_SMTPSERVER = 170119;

        /// <summary>
        /// [BACnetIP設定]画面HIDD
        /// </summary>
        public const int HIDD_PROJECTSETTINGS_BACnet_IP_SETTINGS = 170120;

        /// <summary>
        /// [SNTP設定]画面HIDD
        /// </summary>
        public const int HIDD_PROJECTSETTINGS_SNTP_SETTINGS = 170121;

        /// <summary>
        /// [拡張モジュール]画面
        /// </summary>
        public const int HIDD_PROJECTSETTINGS_EXPANSIONMODULE = 170111;

        /// <summary>
        /// [MQTT設定]画面HIDD
        /// </summary>
        public const int HIDD_PROJECTSETTINGS_MQTT_SETTINGS = 170123;

        /// <summary>
        /// アラームログ[全般]画面HIDD
        /// </summary>
        public const int HIDD_ALARMLOGSETTINGS_GENERAL = 170201;

        /// <summary>
        /// アラームログ設定画面の[チャネル]
        /// </summary>
        public const int HIDD_ALARMLOGSETTINGS_CHANNEL = 170202;

        /// <summary>
        /// アラームログ設定画面の[チャネル]-[詳細設定]
        /// </summary>
        public const int HIDD_ALARMLOGSETTINGS_CHANNEL_SETTINGS = 170203;

        /// <summary>
        /// アラームログ設定画面の[外部デバイス]
        /// </summary>
        public const int HIDD_ALARMLOGSETTINGS_EXTERNALMEMORYDEVICE = 170204;

        /// <summary>
        /// アラームログ設定画面の[オプション]
        /// </summary>
        public const int HIDD_ALARMLOGSETTINGS_OPTIONS = 170205;

        /// <summary>
        /// アラームログ設定画面の[印刷]
        /// </summary>
        public const int HIDD_ALARMLOGSETTINGS_PRINTING = 170206;

        /// <summary>
        /// データログ設定画面HIDD
        /// </summary>
        public const int HIDD_DATALOGSETTINGS = 170301;

        /// <summary>
        /// データログ[全般]画面HIDD
        /// </summary>
        public const int HIDD_DATALOGSETTINGS_GENERAL = 170401;

        /// <summary>
        /// データログ[外部デバイス]画面HIDD
        /// </summary>
        public const int HIDD_DATALOGSETTINGS_EXTERNALMEMORYDEVICE = 170402;

        /// <summary>
        /// データログ[データ]画面HIDD
        /// </summary>
        public const int HIDD_DATALOGSETTINGS_DATA = 170403;

        /// <summary>
        /// データログ[データ]-[データの追加 / 設定]画面HIDD
        /// </summary>
        public const int HIDD_DATALOGSETTINGS_DATA_ADD_DATASETTINGS = 170404;

        /// <summary>
        /// データログ[データ]-[データの編集 / 設定]画面HIDD
        /// </summary>
        public const int HIDD_DATALOGSETTINGS_DATA_EDIT_DATASETTINGS = 170405;

        /// <summary>
        /// データログ[オプション]画面HIDD
        /// </summary>
        public const int HIDD_DATALOGSETTINGS_OPTIONS = 170405;

        /// <summary>
        /// 操作ログ[全般]画面HIDD
        /// </summary>
        public const int HIDD_OPERATIONLOGSETTINGS_GENERAL = 170501;

        /// <summary>
        /// 操作ログ[全般]-[ガイド画面の表示]画面HIDD
        /// </summary>
        public const int HIDD_OPERATIONLOGSETTINGS_GENERAL_DATALABELS = 170502;

        /// <summary>
        /// 操作ログ[外部デバイス]画面HIDD
        /// </summary>
        public const int HIDD_OPERATIONLOGSETTINGS_EXTERNALMEMORYDEVICE = 170503;

        /// <summary>
        /// [データストレージエリア管理]画面HIDD
        /// </summary>
        public const int HIDD_DATASTORAGEAREA_MANAGEMENT = 170601;

        /// <summary>
        /// 予防保全設定HIDD
        /// </summary>
        public const int HIDD_PREVENTIVE_MAINTENANCESETTINGS = 170701;

        /// <summary>
        /// 予防保全の設定の個別設定[個別設定]HIDD
        /// </summary>
        public const int HIDD_PREVENTIVE_MAINTENANCESETTINGS_INDIVIDUAL = 170801;

        /// <summary>
        /// データレシピ設定画面[全般]HIDD
        /// </summary>
        public const int HIDD_RECIPE_SETTING = 170901;

        /// <summary>
        /// データレシピ設定画面[範囲]HIDD
        /// </summary>
        public const int HIDD_RECIPE_SETTING_BLOCK = 171001;

        /// <summary>
        /// データレシピ設定画面[デバイス]HIDD
        /// </summary>
        public const int HIDD_RECIPE_SETTING_CHANNEL = 171002;

        /// <summary>
        /// データレシピ設定画面[チャンネル名の設定]HIDD
        /// </summary>
        public const int HIDD_RECIPE_SETTING_DATA = 171003;

        /// <summary>
        /// データ転送設定HIDD
        /// </summary>
        public const int HIDD_DATACOPY_SETTINGS = 172101;

        /// <summary>
        /// グローバルスクリプト[全般]画面HIDD
        /// </summary>
        public const int HIDD_GLOBALSCRIPT_SETTINGS = 171101;

        /// <summary>
        /// [音設定]画面HIDD
        /// </summary>
        public const int HIDD_SOUND_SETTING = 171301;

        /// <summary>
        /// [音設定]-[音の設定]画面HIDD
        /// </summary>
        public const int HIDD_SOUND_SETTING_INDIVIDUAL = 171302;

        /// <summary>
        /// [メールアドレス帳]画面HIDD
        /// </summary>
        public const int HIDD_EMAIL_ADDRESSBOOK = 171601;

        /// <summary>
        /// [メールアドレス帳設定]画面HIDD
        /// </summary>
        public const int HIDD_EMAIL_ADDRESS = 171602;

        /// <summary>
        /// [SNS設定]画面
        /// </summary>
        public const int HIDD_SNS_SETTINGS = 171901;

        /// <summary>
        /// [SNSアカウント管理]画面
        /// </summary>
        public const int HIDD_SNS_ACCOUNT_MANAGER = 171902;

        /// <summary>
        /// [Xアカウント設定]画面
        /// </summary>
        public const int HIDD_TWITTER_ACCOUNT = 172001;

        /// <summary>
        /// [FTPサーバー管理]画面HIDD
        /// </summary>
        public const int HIDD_FTP_SERVER_MANAGER = 171701;

        /// <summary>
        /// [FTPサーバー設定]画面HIDD
        /// </summary>
        public const int HIDD_FTP_SERVER = 171702;

        /// <summary>
        /// [全般]画面HIDD
        /// </summary>
        public const int HIDD_GLOBALSCRIPT_SETTINGS_GENERAL = 171201;

        /// <summary>
        /// ユーザービューセキュリティーの設定[全般]画面
        /// </summary>
        public const int HIDD_SECURITY_GENERAL = 180101;

        /// <summary>
        /// ユーザービューセキュリティー設定[オプション]画面
        /// </summary>
        public const int HIDD_SECURITY_OPTIONS = 180102;

        /// <summary>
        /// [グループビューセキュリティー設定ファイルのパス]画面HIDD
        /// </summary>
        public const int HIDD_CHANGE_SECURITY_GROUP_NAME = 180301;

        /// <summary>
        /// [パスワード入力]画面HIDD
        /// </summary>
        public const int HIDD_ENTER_PASSWORD = 180401;

        /// <summary>
        /// [外部デバイスのデータを消去]画面HIDD
        /// </summary>
        public const int HIDD_CLEARDATA_EXTERNALMEMORYDEVICE = 190101;

        /// <summary>
        /// ターゲット絞込み設定画面HIDD
        /// </summary>
        public const int HIDD_DEVICELISTNAME_SETTING = 200101;

        /// <summary>
        /// [デバイスリスト選択]画面HIDD
        /// </summary>
        public const int HIDD_DEVICELIST = 200201;

        /// <summary>
        /// 図形管理画面HIDD
        /// </summary>
        public const int HIDD_PICTUREMANAGER = 210101;

        /// <summary>
        /// [現在の図形ブック]-[図形ファイルの管理]HIDD
        /// </summary>
        public const int HIDD_PICTUREMANAGER_BOOK = 210201;

        /// <summary>
        /// [図形登録名設定]HIDD
        /// </summary>
        public const int HIDD_PICTURE_NAMESETTING = 210301;

        /// <summary>
        /// [タグエディタ]画面HIDD
        /// </summary>
        public const int HIDD_TAG_EDITOR = 210401;

        /// <summary>
        /// [アドレス設定]-[ALLEN-BRADLEY(RA)]タグエディタ用HIDD
        /// </summary>
        public const int HIDD_ADDRESSSETTING_ALLENBRADLEY = 210402;

        /// <summary>
        /// プロトコル管理画面HIDD
        /// </summary>
        public const int HIDD_PROTOCOLMANAGER = 210501;

        /// <summary>
        /// ユーザ通信-プロトコルの設定画面HIDD
        /// </summary>
        public const int HIDD_USERCOMM_PROTOCOLSETTINGS = 210601;

        /// <summary>
        /// ユーザ通信-コマンドの設定画面HIDD
        /// </summary>
        public const int HIDD_COMMANDSETTINGS = 210701;

        /// <summary>
        /// ユーザ通信-プロトコルの設定画面HIDD
        /// </summary>
        public const int HIDD_DATASETTING_SKIP = 210801;

        /// <summary>
        /// [プロトコルファイル名]の設定画面HIDD
        /// </summary>
        public const int HIDD_PROTOCOL_FILENAME_SETTING = 210901;

        /// <summary>
        /// テキスト管理画面HIDD
        /// </summary>
        public const int HIDD_TEXTMANAGER = 211001;

        /// <summary>
        /// [テキスト管理]画面-[テキストグループ設定]画面HIDD
        /// </summary>
        public const int HIDD_TEXTMANAGER_TEXTGROUP_SETTINGS = 211101;

        /// <summary>
        /// スクリプト管理画面HIDD
        /// </summary>
        public const int HIDD_SCRIPT_MANAGER = 211201;

        /// <summary>
        /// スクリプト管理-スクリプト編集画面HIDD
        /// </summary>
        public const int HIDD_SCRIPT_EDITOR = 211301;

        /// <summary>
        /// スクリプト管理-設定HIDD
        /// </summary>
        public const int HIDD_SCRIPT_FORMATTING_OPTIONS = 211401;

        /// <summary>
        /// ZOOMダイアログHIDD
        /// </summary>
        public const int HIDD_ZOOM = 220101;

        /// <summary>
        /// ユーザービュー設計部品-共通プロパティ-全般-表示条件
        /// </summary>
        public const int HIDD_PARTS_COMMON_VIEW = 230101;

        /// <summary>
        /// ユーザービュー設計部品-共通プロパティ-全般-セキュリティー条件
        /// </summary>
        public const int HIDD_PARTS_COMMON_SECURITY = 232001;

        /// <summary>
        ///  ユーザービュー設計部品-共通プロパティ-登録文字列
        /// </summary>
        public const int HIDD_PARTS_COMMON_REGISTRATIONTEXT = 230201;

        /// <summary>
        /// ユーザービュー設計部品-共通プロパティ-表示桁-形式切替
        /// </summary>
        public const int HIDD_PARTS_COMMON_FORMAT1 = 230301;

        /// <summary>
        /// ユーザービュー設計部品-共通プロパティ-表示桁-表示桁
        /// </summary>
        public const int HIDD_PARTS_COMMON_FORMAT2 = 230401;

        /// <summary>
        /// ユーザービュー設計部品-共通プロパティ-表示桁-折り返さないと表示しきれない表示桁数
        /// </summary>
        public const int HIDD_PARTS_COMMON_FORMAT3 = 230501;

        /// <summary>
        /// ユーザービュー設計部品-共通プロパティ-表示桁-表示桁をあふれるとき
        /// </summary>
        public const int HIDD_PARTS_COMMON_DATAOVER = 230601;

        /// <summary>
        /// ユーザービュー設計部品-共通プロパティ-スケール
        /// </summary>
        public const int HIDD_PARTS_COMMON_SCALE = 230701;

        /// <summary>
        /// ユーザービュー設計部品-共通プロパティ-補助ラベル
        /// </summary>
        public const int HIDD_PARTS_COMMON_LABEL = 230801;

        /// <summary>
        /// ユーザービュー設計部品-共通プロパティ-トリガ条件
        /// </summary>
        public const int HIDD_PARTS_COMMON_TRIGGERCONDITION = 230901;

        /// <summary>
        /// ユーザービュー設計部品-共通プロパティ-オプション-オプション
        /// </summary>
        public const int HIDD_PARTS_COMMON_OPTIONS1 = 231001;

        /// <summary>
        /// ユーザービュー設計部品-共通プロパティ-オプション-表示文字列
        /// </summary>
        public const int HIDD_PARTS_COMMON_OPTIONS2 = 231101;

        /// <summary>
        /// ユーザービュー設計部品-共通プロパティ-オプション-コメント
        /// </summary>
        public const int HIDD_PARTS_COMMON_COMMENT = 231201;

        /// <summary>
        /// ユーザービュー設計部品-キーブラウザ
        /// </summary>
        public const int HIDD_PARTS_COMMON_KEYBROWSER = 231301;

        /// <summary>
        /// ユーザービュー設計部品-マルチファンクション-ビットライト
        /// </summary>
        public const int HIDD_PARTS_COMMON_BITWRITE_MULTI_FUNCTIONS = 231401;

        /// <summary>
        /// ユーザービュー設計部品-マルチファンクション-ワードライト
        /// </summary>
        public const int HIDD_PARTS_COMMON_WORDWRITE_MULTI_FUNCTIONS = 231501;

        /// <summary>
        /// ユーザービュー設計部品-マルチファンクション-画面切替
        /// </summary>
        public const int HIDD_PARTS_COMMON_GOTOSCREEN_MULTI_FUNCTIONS = 231601;

        /// <summary>
        /// ユーザービュー設計部品-マルチファンクション-印刷
        /// </summary>
        public const int HIDD_PARTS_COMMON_PRINT_MULTI_FUNCTIONS = 231701;

        /// <summary>
        /// ユーザービュー設計部品-マルチファンクション-キー
        /// </summary>
        public const int HIDD_PARTS_COMMON_KEY_MULTI_FUNCTIONS = 231801;

        /// <summary>
        /// ユーザービュー設計部品-マルチファンクション-スクリプト
        /// </summary>
        public const int HIDD_PARTS_COMMON_SCRIPT_MULTI_FUNCTIONS = 231901;

        /// <summary>
        /// [検索]HIDD
        /// </summary>
        public const int HIDD_COMMON_FIND = 240101;

        /// <summary>
        /// [置き換え]HIDD
        /// </summary>
        public const int HIDD_COMMON_REPLACE = 240102;

        /// <summary>
        /// [外部デバイス/ストレージエリア選択]外部デバイスで[フォルダを選択...]を選択したとき表示される画面
        /// </summary>
        public const int HIDD_RECIPE_SETTING_SELECT_DRIVE = 170902;

        /// <summary>
        /// [外部デバイス/ストレージエリア選択]外部デバイスで[フォルダを選択...]を選択したとき表示される画面
        /// </summary>
        public const int HIDD_COMMON_SELECT_DRIVE = 160503;

        /// <summary>
        /// 製品選択画面
        /// </summary>
        public const int HIDD_SELECT_PRODUCT = 240301;

        /// <summary>
        /// ホスト外部機器
        /// </summary>
        public const int HIDD_SELECT_COMMUNICATIONSDRIVER = 110601;

        /// <summary>
        /// [新規画面の作成]または画面のプロパティ[全般]・画面のプロパティ[全般]
        /// </summary>
        public const int HIDD_SCREENS_GENERAL = 240401;

        /// <summary>
        /// [新規画面の作成]または画面のプロパティ[全般]・画面のプロパティ[オプション]
        /// </summary>
        public const int HIDD_SCREENS_OPTION = 240402;

        /// <summary>
        /// [直線・四角形・楕円]・(ポリライン・円弧)
        /// </summary>
        public const int HIDD_DRAWINGS_SHAPES_POLYLINE_ARC = 240501;

        /// <summary>
        /// [直線・四角形・楕円]・(高度な設定)
        /// </summary>
        public const int HIDD_DRAWINGS_SHAPES_ADVANCED = 240601;

        /// <summary>
        /// [ユーザーアカウントの設定]・[ユーザー情報]
        /// </summary>
        public const int HIDD_USERSACCOUNT_GENERAL = 240701;

        /// <summary>
        /// [ユーザーアカウントの設定]・[グループ Membership]
        /// </summary>
        public const int HIDD_USERSACCOUNT_GROUPMEMBERSHIP = 240702;

        /// <summary>
        /// [新規グループの作成]画面
        /// </summary>
        public const int HIDD_NEWSECURITY_GROUP = 240801;

        /// <summary>
        /// [ユーザーのWebページ]画面
        /// </summary>
        public const int HIDD_NEWSECURITY_WEBPAGE = 240802;

        /// <summary>
        /// [定数(文字)を作る]画面
        /// </summary>
        public const int HIDD_DATASETTING_CONSTANT_CHARACTER = 240901;

        /// <summary>
        /// [定数(16進数)を作る]画面
        /// </summary>
        public const int HIDD_DATASETTING_CONSTANT_HEXADECIMAL = 240902;

        /// <summary>
        /// [デバイスを作る]画面
        /// </summary>
        public const int HIDD_DATASETTING_DEVICE = 240903;

        /// <summary>
        /// [定数(文字)を作る]画面
        /// </summary>
        public const int HIDD_DATASETTING_REGISTERINGCONSTANT_CHARACTER = 240904;

        /// <summary>
        /// [定数(16進数)を作る]画面
        /// </summary>
        public const int HIDD_DATASETTING_REGISTERINGCONSTANT_HEXADECIMAL = 240905;

        /// <summary>
        /// [BCCを作る]画面
        /// </summary>
        public const int HIDD_DATASETTING_BCC = 240906;

        /// <summary>
        /// マルチメディア設定[マイビデオ- 動画ファイル]画面
        /// </summary>
        public const int HDD_MULTIMEDIA_SETTING_MOVIE = 171401;

        /// <summary>
        /// マルチメディア設定[マイビデオ- 録画して保存]画面
        /// </summary>
        public const int HDD_MULTIMEDIA_SETTING_RECORD = 171402;

        /// <summary>
        /// マルチメディア設定[マイビデオ- ビデオ入力]画面
        /// </summary>
        public const int HDD_MULTIMEDIA_SETTING_VIDEOINPUT = 171403;

        /// <summary>
        /// ビデオ表示部品[全般]画面
        /// </summary>
        public const int HIDD_PARTS_VIDEODISPLAY_GENERAL = 143401;

        /// <summary>
        /// ビデオ表示部品[表示]画面
        /// </summary>
        public const int HIDD_PARTS_VIDEODISPLAY_VIEW = 143402;

        /// <summary>
        /// ビデオ表示部品[オプション]画面
        /// </summary>
        public const int HIDD_PARTS_VIDEODISPLAY_OPTION = 143403;

        /// <summary>
        /// 電子メール送信設定画面
        /// </summary>
        public const int HIDD_EMAIL_SETTINGS = 171501;

        /// <summary>
        /// FTPファイル転送設定画面
        /// </summary>
        public const int HIDD_FTP_FILE_TRANSFER_SETTINGS = 171801;

        /// <summary>
        /// FTPファイル転送設定の個別設定[全般]画面
        /// </summary>
        public const int HIDD_FTP_TRANSFER_INDIVIDUAL_GENERAL = 171802;

        /// <summary>
        /// FTPファイル転送設定の個別設定[トリガ条件設定]画面
        /// </summary>
        public const int HIDD_FTP_TRANSFER_INDIVIDUAL_TRIGGER_CONDITION = 171803;

        /// <summary>
        /// [グループ-メール送信先]画面
        /// </summary>
        public const int HIDD_EMAIL_GROUP = 171603;

        /// <summary>
        /// [メール本文へデバイス値挿入...]画面
        /// </summary>
        public const int HIDD_EMAIL_SETTINGS_INSERTDEVICEADDRESS = 171502;

        /// <summary>
        /// [添付ファイル]画面
        /// </summary>
        public const int HIDD_EMAIL_ATTACH_FILE = 171604;

        /// <summary>
        /// シミュレーター画面
        /// </summary>
        public const int HIDD_SIMULATOR = 250101;

        /// <summary>
        /// シミュレーターの設定画面
        /// </summary>
        public const int HIDD_SIMULATOR_SETTINGS = 250102;

        /// <summary>
        /// スクリプトデバック画面
        /// </summary>
        public const int HIDD_SCRIPT_DEBUG = 250103;

        /// <summary>
        /// シミュレーターの外部デバイスで[フォルダを選択...]を選択したとき表示される画面
        /// </summary>
        public const int HIDD_SIMULATOR_SELECT_EXTERNAL_DEVICE = 250104;

        /// <summary>
        /// [グループ名を変更] 画面
        /// </summary>
        public const int HIDD_NEW_SECURITY_GROUP_NAME = 180501;

        /// <summary>
        /// [ユーザーアカウント]画面のマッピング エリア
        /// </summary>
        public const int HIDD_THE_AREA_OF_USER_ACCOUNT_SETTING_SCREEN = 232101;

        /// <summary>
        /// [画面のプロパティ[全般]]セキュリティー画面
        /// </summary>
        public const int HIDD_SCREENS_SECURITY = 240403;

        /// <summary>
        /// 印刷設定
        /// </summary>
        public const int HIDD_PRINTSETTINGS = 260101;

        /// <summary>
        /// HMI特殊リレー
        /// </summary>
        public const int HIDD_HMI_SPECIAL_RELAY = 270101;

        /// <summary>
        /// HMI特殊レジスタ
        /// </summary>
        public const int HIDD_HMI_SPECIAL_DATA_REGISTER = 270102;

        /// <summary>
        /// システムエリア
        /// </summary>
        public const int HIDD_SYSTEM_AREA = 270103;

        /// <summary>
        /// アラームログ表示部品[フォーマット]の編集画面
        /// </summary>
        public const int HIDD_PARTS_ALARMLOGDISPLAY_FORMAT_EDIT = 141806;

        /// <summary>
        /// 拡張モジュールのランタイムシステムのアップロード/ダウンロード画面
        /// </summary>
        public const int HIDD_ONLINE_EXPANSION_MODULE_RUNTIME_SYSTEM = 160502;

        /// <summary>
        /// [ターゲット情報]-拡張モジュールが一部実装されているターゲットから拡張モジュール情報が取得できなかった場合に拡張モジュール情報表示領域に表示
        /// </summary>
        public const int HIDD_TARGET_EXPANSION_MODULE_INFORMATION = 161401;

        /// <summary>
        /// [ターゲット情報]-必要な時は上の漢字ROMファイルの有効化を確認して下さい
        /// </summary>
        public const int HIDD_ONLINE_KANJI_ACTIVATION = 161501;

        /// <summary>
        /// EIPコンフィグレーションツール（詳細）for PC10の起動
        /// </summary>
        public const int HIDD_PROJECTSETTINGS_EIP_SETTINGS = 170122;

        /// <summary>
        /// QRコード表示部品[全般]画面
        /// </summary>
        public const int HIDD_PARTS_QRCODEDISPLAY_GENERAL = 143601;

        /// <summary>
        /// QRコード表示部品[表示]画面
        /// </summary>
        public const int HIDD_PARTS_QRCODEDISPLAY_VIEW = 143602;
    }
}

/*
 * Constants for the book-type FC6A controller. A table of system version codes runs as consecutive
 * ordinals 1 to 17, not as version numbers, and LatestSystemVersionCode points at the last one, so
 * `>=` checks order by release. The class also holds memory area sizes, data register numbers for
 * network settings, and analog input defaults. Nested classes hold expansion module special
 * register names, status values and the slot range. A struct holds error bit masks.
 */
namespace WindLDR.Globals.Constants
{
    /// <summary>
    /// Deriving from FC6ABrickParameters makes every brick constant reachable through this class,
    /// such as header offsets and CodeFileMaxSizeInByte. The `new` SystemVersion100Code hides the
    /// base value 1 with 2, so the value a caller gets depends on which class name it writes.
    /// HGxG_VParameters derives from this class and in turn hides TimerSettingTableMaxSizeInByte.
    /// Worked steps: connection IP registers go up by 4, so connection n sits at 8350 + 4 × (n −
    /// 1), and n = 8 gives 8378. Module status registers go up by 2, so module n is "D" + (8470 + 2
    /// × (n − 1)), and module 15 gives D8498. SlotNo Max 15 matches those fifteen entries. Slot 0
    /// is the HMI. The error status values 129 to 133 all lie between 128 and 255.
    /// GeneralErrorCodeMask has no member for bit 5 (0x20).
    /// </summary>
    public class FC6ABookParameters : FC6ABrickParameters
    {
        // システムバージョン0.90以下（アップデート侶０）
        public const int SystemVersion090Code = 1;
        // システムバージョン1.00コード
        public new const int SystemVersion100Code = 2;
        // システムバージョン1.10コード
        public const int SystemVersion110Code = 3;
        // システムバージョン1.2A04コード
        public const int SystemVersion1204Code = 4;
        // システムバージョン1.20コード
        public const int SystemVersion120Code = 5;
        // システムバージョン1.30コード
        public const int SystemVersion130Code = 6;
        // システムバージョン1.40コード
        public const int SystemVersion140Code = 7;
        // システムバージョン1.50コード
        public const int SystemVersion150Code = 8;
        // システムバージョン1.60コード
        public const int SystemVersion160Code = 9;
        // システムバージョン1.70コード
        public const int SystemVersion170Code = 10;
        // システムバージョン1.80コード
        public const int SystemVersion180Code = 11;
        // システムバージョン1.90コード
        public const int SystemVersion190Code = 12;
        // システムバージョン2.00コード
        public const int SystemVersion200Code = 13;
        // システムバージョン2.10コード
        public const int SystemVersion210Code = 14;
        // システムバージョン2.20コード
        public const int SystemVersion220Code = 15;
        // システムバージョン2.32コード
        public const int SystemVersion232Code = 16;
        // システムバージョン2.40コード
        public const int SystemVersion240Code = 17;

        // 最新のシステムバージョン
        public const int LatestSystemVersionCode = SystemVersion240Code;
        
        // タイマ設定 領域ボリュームサイズ
        public const int TimerSettingTableMaxSizeInByteFC6BBook = 2048;

        // FC6Aバックアップ用
        // タイマ設定 領域ボリュームサイズ（FC6Aバックアップ用から4000に変更）
        // M16Cで14KBに拡張対応のため
        public const int TimerSettingTableMaxSizeInByteFC6ABook = 4000;
        // ラダープログラム 領域ボリュームサイズ
        // M16Cで800KBに拡張対応のため
        public const int LadderProgramMaxSizeInByte800000 = 800000;
        // コメントデータ 領域ボリュームサイズ(393000 = 800000 / 4 *2 に変更)
        // M16Cで拡張メモリ上限800Kバイト時対応のため
        public const int CommentMaxSizeInByteFC6ABook = 393000;

        // v1.30対応
        // MACアドレスの格納先
        public const int DataRegisterForObmelioAddress = 8324;
        // IPアドレスの格納先
        public const int DataRegisterForIPAddress = 8330;
        // サブネットマスクの格納先
        public const int DataRegisterForSubnetMask = 8334;
        // デフォルトゲートウェイの格納先
        public const int DataRegisterForDefaultGW = 8338;
        // 接続形式の格納先
        public const int DataRegisterForConnectionMode = 8278;
        // 接続先設定1のIPアドレスの格納先
        public const int DataRegisterForIPAddressOfConnection1 = 8350;
        // 接続先設定2のIPアドレスの格納先
        public const int DataRegisterForIPAddressOfConnection2 = 8354;
        // 接続先設定3のIPアドレスの格納先
        public const int DataRegisterForIPAddressOfConnection3 = 8358;
        // 接続先設定4のIPアドレスの格納先
        public const int DataRegisterForIPAddressOfConnection4 = 8362;
        // 接続先設定5のIPアドレスの格納先
        public const int DataRegisterForIPAddressOfConnection5 = 8366;
        // 接続先設定6のIPアドレスの格納先
        public const int DataRegisterForIPAddressOfConnection6 = 8370;
        // 接続先設定7のIPアドレスの格納先
        public const int DataRegisterForIPAddressOfConnection7 = 8374;
        // 接続先設定8のIPアドレスの格納先
        public const int DataRegisterForIPAddressOfConnection8 = 8378;

        // 電池電圧計測用の使用データレジスタ番号
        public const int BatteryVoltageAddress = 8056;

        // ローパスフィルタ初期値
        public const int DefaultFilterForAnalogInput = 10;

        // アナログ入力の種別初期値（0～10V）
        public const int DefaultTypeForAnalogInputAI0 = 0;
        // アナログ入力の種別初期値（0～20mA)
        public const int DefaultTypeForAnalogInputAI1 = 1;

        // アナログ入力の下限初期値
        public const int DefaultMinAnalogInput = 0;

        // アナログ入力の上限初期値（0～10V）
        public const int DefaultMaxAnalogInput = 1000;
        // アナログ入力の上限初期値（0～20mA）
        public const int DefaultMaxAnalogInputAI1 = 4000;

        // 通信ポートプロトコルの設定
        public const byte ProtocolMCProtocol = 4;

        /// <summary>
        /// 拡張モジュール情報
        /// </summary>
        public class ExpainsionModule
        {
            /// <summary>
            /// 特殊データレジスタ
            /// </summary>
            public class SpecialDataRegister
            {
                /// <summary>
                /// HMI接続情報
                /// </summary>
                public const string HMIInfo = "D8120";

                /// <summary>
                /// モジュール1ステータス情報
                /// </summary>
                public const string Module1Info = "D8470";
                /// <summary>
                /// モジュール2ステータス情報
                /// </summary>
                public const string Module2Info = "D8472";
                /// <summary>
                /// モジュール3ステータス情報
                /// </summary>
                public const string Module3Info = "D8474";
                /// <summary>
                /// モジュール4ステータス情報
                /// </summary>
                public const string Module4Info = "D8476";
                /// <summary>
                /// モジュール5ステータス情報
                /// </summary>
                public const string Module5Info = "D8478";
                /// <summary>
                /// モジュール6ステータス情報
                /// </summary>
                public const string Module6Info = "D8480";
                /// <summary>
                /// モジュール7ステータス情報
                /// </summary>
                public const string Module7Info = "D8482";
                /// <summary>
                /// モジュール8ステータス情報
                /// </summary>
                public const string Module8Info = "D8484";
                /// <summary>
                /// モジュール9ステータス情報
                /// </summary>
                public const string Module9Info = "D8486";
                /// <summary>
                /// モジュール10ステータス情報
                /// </summary>
                public const string Module10Info = "D8488";
                /// <summary>
                /// モジュール11ステータス情報
                /// </summary>
                public const string Module11Info = "D8490";
                /// <summary>
                /// モジュール12ステータス情報
                /// </summary>
                public const string Module12Info = "D8492";
                /// <summary>
                /// モジュール13ステータス情報
                /// </summary>
                public const string Module13Info = "D8494";
                /// <summary>
                /// モジュール14ステータス情報
                /// </summary>
                public const string Module14Info = "D8496";
                /// <summary>
                /// モジュール15ステータス情報
                /// </summary>
                public const string Module15Info = "D8498";
            }

            /// <summary>
            /// ステータスの値（処理結果）
            /// </summary>
            public class Status
            {
                /// <summary>
                /// 正常
                /// </summary>
                public const int Normal = 0;

                /// <summary>
                /// 通信エラー
                /// </summary>
                public const int ErrorCommunication = 129;

                /// <summary>
                /// 未知モジュール
                /// </summary>
                public const int ErrorUnknownModule = 130;

                /// <summary>
                /// 設定エラー
                /// </summary>
                public const int ErrorSetting = 131;

                /// <summary>
                /// 書き込みエラー
                /// </summary>
                public const int ErrorWriting = 132;

                /// <summary>
                /// システムアップデート中
                /// </summary>
                public const int ErrorSystemUpdate = 133;
            }

            /// <summary>
            /// スロット番号
            /// </summary>
            public class SlotNo
            {
                // HMI
                public const int HMI = 0;
                // 最小のスロット番号
                public const int Min = 0;
                // 最大のスロット番号
                public const int Max = 15;
            }
        }

        // エラーコードビットマスク（Errcd[7~0]）
        public struct GeneralErrorCodeMask
        {
            // Bit0：停電
            public const int PowerFailure = 0x000001;
            // Bit1：WDTエラー
            public const int WatchdogTimerError = 0x000002;
            // Bit2：データリンクトランスミッションエラー
            public const int DataLinkError = 0x000004;
            // Bit3：ユーザプログラムCRCエラー
            public const int UserProgramCRCError = 0x000008;
            // Bit4：TIMCNTデータ値変更エラー
            public const int TIMCNTValueChangeError = 0x000010;
            // Bit6：保持データエラー
            public const int KeepDataError = 0x000040;
            // Bit7：ユーザプログラム文法エラー
            public const int UserPrgramSyntaxError = 0x000080;
            // Bit8：ユーザプログラム書き込みエラー
            public const int UserProgramWritingError = 0x000100;
            // Bit9：システムエラー
            public const int SystemError = 0x000200;
            // Bit10：時計データエラー
            public const int ClockError = 0x000400;
            // Bit11：拡張バス初期化エラー
            public const int ExpansionBusInitializationError = 0x000800;
            // Bit12：SDメモリトランスファーエラー
            public const int SDMemoryTransferError = 0x001000;
            // Bit13：ユーザプログラム実行エラー
            public const int UserProgramExecutionError = 0x002000;
            // Bit14：SDアクセスエラー
            public const int SDAccessError = 0x004000;
        }
    }
}

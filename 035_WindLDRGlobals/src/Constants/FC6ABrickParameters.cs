/*
 * Sizes and header byte offsets for the FC6A brick code file. Callers read the header fields by
 * these offsets.
 */
namespace WindLDR.Globals.Constants
{
    /// <summary>
    /// The maximum code file size 113056 is the sum of the area sizes: 48 + 18432 + 2048 + 1024 +
    /// 91504 = 113056. Changing any area size breaks that equality. Jump distances count in units
    /// of UnitOfJumpSize bytes, so 10 units span 40 bytes.
    /// </summary>
    public class FC6ABrickParameters
    {
        // ヘッダーエリアサイズ
        public const int HeaderAreaSize = 48;
    
        // ファンクションエリア設定データ領域最大サイズ（バイト数）
        public const int FunctionAreaSettingMaxSizeInByte = 18432;//18KB
    
        // タイマ設定 領域ボリュームサイズ
        public const int TimerSettingTableMaxSizeInByte = 2048;
    
        // カウンタ設定 領域ボリュームサイズ
        public const int CounterSettingTableMaxSizeInByte = 1024;
    
        // ラダープログラム 領域ボリュームサイズ
        public const int LadderProgramMaxSizeInByte = 91504;
    
        // コードファイル最大ファイルサイズ
        public const int CodeFileMaxSizeInByte = 113056;
    
        // コードファイルヘッダ領域ヘッダーCRCアドレス
        public const int CodeAddressHeaderCRC = 0;
        // コードファイルヘッダ領域機器型式コードアドレス
        public const int CodeAddressPLCTypeCode = 4;
        // コードファイルヘッダ領域プログラム種別コードアドレス
        public const int CodeAddressProgramTypeCode = 6;
        // コードファイルヘッダ領域FASCRCアドレス
        public const int CodeAddressFASCRC = 8;
        // コードファイルヘッダ領域プログラムCRCアドレス
        public const int CodeAddressProgramCRC = 12;
        // コードファイルヘッダ領域プログラムサイズアドレス
        public const int CodeAddressProgramSize = 16;
        // コードファイルヘッダ領域Modbusマスタ設定一覧データサイズアドレス
        public const int CodeAddressModbusMasterRequestSize = 24;
        // コードファイルヘッダ領域Modbus TCPプロトコル設定一覧データサイズアドレス
        public const int CodeAddressRemoteHostTableSize = 26;
        // コードファイルヘッダ領域文字列表データサイズアドレス
        public const int CodeAddressTextTableSize = 30;
        // コードファイルヘッダ領域スクリプトテーブルデータサイズアドレス
        public const int CodeAddressScriptTableSize = 32;
        // コードファイルヘッダ領域コメントデータサイズアドレス
        public const int CodeAddressCommentDataSize = 34;
        // コードファイルヘッダ領域システムバージョンアドレス
        public const int CodeAddressFWVersion = 5;
        // システムバージョン100コード
        public const int SystemVersion100Code = 1;

        // コードファイル領域予約エリア開始アドレス
        public const int CodeAddressReserveAreaStart = 34;
    
        // ジャンプ先の1単位当たりのバイト数
        public const int UnitOfJumpSize = 4;
    }
}

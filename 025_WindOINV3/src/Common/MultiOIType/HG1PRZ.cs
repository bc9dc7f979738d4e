using System.Collections.Generic;

namespace WindOINV3.Common.MultiOIType
{
    /// <summary>
    /// Per-model settings for this touch-panel model. Every member returns a fixed value and the
    /// class keeps no state, so one instance can be shared and each call gives the same answer. The
    /// values differ from HG1P only in IsKeepC2fFile and IsOnlineEncryption, which both return
    /// false here.
    /// </summary>
    public class HG1PRZ : HGHelper
    {
        /// <summary>
        /// 印刷機能の有効／無効を返します
        /// </summary>
        /// <returns>true:印刷機能が有効 false:印刷機能が無効</returns>
        public override bool IsPrintEnable()
        {
            //無効
            return false;
        }

        /// <summary>
        /// 音声(Sound)のファイルが作成されているかいなかを返します。
        /// </summary>
        /// <returns>true:音声(Sound)のファイルが作成されている。 false:音声(Sound)のファイルが作成されていない。</returns>
        public override bool IsSoundFileAvailable()
        {
            // Sound files are never reported as created for this model, so sound-related output is
            // skipped.
            return false;
        }

        /// <summary>
        /// アラームトレースヒストリーの最上位行の番号を返します。
        /// </summary>
        /// <returns>最上位行の番号</returns>
        public override int AlarmLogMaxStartLineNo()
        {
            // This is a fixed line number for the top of the alarm trace history. The HG1P and
            // HG1G models use the same value, so change all three together if the log layout
            // changes.
            return 5520;
        }

        /// <summary>
        /// 色付き機種かどうかを返します
        /// </summary>
        /// <returns>true 色付き機種である false  色付き機種ではない</returns>
        public override bool IsCurrentTypeColor()
        {
            //true
            return true;
        }

        /// <summary>
        /// EUデータ互換データ作成と、ウェブサーバーコントロールのCheckBoxの可視性を取得します。
        /// </summary>
        /// <returns>true：可視である。false：可視でない。</returns>
        public override bool IsCompatibleAndWebServerVisible()
        {
            //可視
            return true;
        }

        /// <summary>
        /// マルチメディア機能が有効になっているかどうかを返します。
        /// </summary>
        public override bool IsMultimediaEnable()
        {
            // マルチメディア機能が無効
            return false;
        }

        /// <summary>
        /// ファイルのコピーが有効になっているかどうかを返します。
        /// </summary>
        public override bool IsCopyFilesEnable()
        {
            // ファイルのコピーが無効
            return false;
        }

        /// <summary>
        ///  人機通信のシリアルインターフェースの見える・見えないを返します
        /// </summary>
        /// <returns>true:見える false:見えない</returns>
        public override bool IsSerialInterfaceVisible()
        {
            //見えない
            return false;
        }

        /// <summary>
        /// シリアル1を表示する文字列を返します
        /// </summary>
        /// <returns>シリアル1を表示する文字列</returns>
        public override string GetSerial1Name()
        {
            // The label is looked up by resource key each time, so it follows the current UI
            // language rather than being cached.
            return WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_COM_RS232C_50");
        }

        /// <summary>
        /// シリアル2を表示する文字列を返します
        /// </summary>
        /// <returns>シリアル2を表示する文字列</returns>
        public override string GetSerial2Name()
        {
            // This key is for the combined RS422/485 label. The selectable wiring variants for
            // this port come from GetSerial2InterfaceItems and GetPortArrayForSerial2.
            return WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_COM_RS422_485_50");
        }

        /// <summary>
        /// USB2を表示する文字列を返します
        /// </summary>
        /// <returns>USB2を表示する文字列</returns>
        public override string GetUSBName()
        {
            // This label is for USB2 and is kept separate from GetUSB1Name. The two keys must not
            // be swapped, or the ports are mislabelled.
            return WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_USB2_50");
        }

        /// <summary>
        /// USB1を表示する文字列を返します
        /// </summary>
        /// <returns>USB1を表示する文字列</returns>
        public override string GetUSB1Name()
        {
            // USB1 label key. IsSDMemoryCardOrUSB1Enable still returns false for this model, so
            // having a label does not mean the function is supported.
            return WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_USB1_50");
        }

        /// <summary>
        /// OILink（マスター／スレーブ）プロトコルの利用状態を返します
        /// </summary>
        /// <returns>true: OILink（マスター／スレーブ）プロトコルが利用できる。false: OILink（マスター／スレーブ）プロトコルが利用できない</returns>
        public override bool GetProtocolStatusForOILinkMasterSlave()
        {
            // OILink master/slave is not offered, so the protocol lists built for this model leave
            // it out.
            return false;
        }

        /// <summary>
        /// プリンタープロトコルの利用状態を返します。
        /// </summary>
        /// <returns>true: プリンタープロトコルが利用できる。false: プリンタープロトコルが利用できない</returns>
        public override bool GetProtocolStatusForPrinter()
        {
            // The printer protocol is off, consistent with IsPrintEnable returning false.
            return false;
        }

        /// <summary>
        /// PCコンピューターリンクの場合のシリアル1で選べるインターフェースのアイテムを返す
        /// </summary>
        /// <returns>PCコンピューターリンクの場合のシリアル1で選べるインターフェースのアイテム</returns>
        public override string[] GetSerial1InterfaceItems()
        {
            // This returns null rather than an empty array, so callers must null-check before
            // reading Length or binding the list.
            return null;
        }

        /// <summary>
        /// PCコンピューターリンクの場合のシリアル２で選べるインターフェースのアイテムを返す
        /// </summary>
        /// <returns>PCコンピューターリンクの場合のシリアル２で選べるインターフェースのアイテム</returns>
        public override string[] GetSerial2InterfaceItems()
        {
            // The order is 2-wire then 4-wire, the same as GetPortArrayForSerial2, so a combo
            // index maps to the same port in both lists. Reordering one without the other breaks
            // that mapping.
            return new string[]
                {
                    WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_RS485_422_2WIRE_50"),
                    WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_RS485_422_4WIRE_50")
                }
                // A new array is built on each call, so a caller may change it without affecting
                // later calls.
                ;
        }

        /// <summary>
        /// シリアル１のポート0を考慮する（PC連携　コンピューターリンク　人機通信等で共通）
        /// </summary>
        /// <returns>true ポート0を考慮する　false　考慮しない</returns>
        public override bool IsIgnorePort0ForSerial1()
        {
            // Returns true for serial 1. The same value is returned for serial 2 and serial 3.
            return true;
        }

        /// <summary>
        /// シリアル２のポート0を考慮する（PC連携　コンピューターリンク　人機通信等で共通）
        /// </summary>
        /// <returns>true ポート0を考慮する　false　考慮しない</returns>
        public override bool IsIgnorePort0ForSerial2()
        {
            // Returns true for serial 2 as well, although serial 2 range checks do not start at
            // port 0 (IsSerial2NeedCheckPort0 returns false).
            return true;
        }
        /// <summary>
        /// 機種ごとにシリアル(COM1 comコンポーネント） DisplayMemberを描画するアイテムを返します
        /// </summary>
        /// <returns>機種ごとに3072 „ 3073 3074 描画する</returns>
        public override List<WindOINV3.CDC.ePort> GetPortArrayForSerial1()
        {
            // There is exactly one entry, so the COM1 list offers only RS232C. The list is new on
            // each call.
            return new List<WindOINV3.CDC.ePort>() { WindOINV3.CDC.ePort.E_RS232C };
        }
        /// <summary>
        /// 機種ごとにシリアル(COM2 comコンポーネント） DisplayMemberを描画するアイテムを返します
        /// </summary>
        /// <returns>3073 3074 描画する</returns>
        public override List<WindOINV3.CDC.ePort> GetPortArrayForSerial2()
        {
            // Two entries, in the same order as GetSerial2InterfaceItems. The default from
            // GetDefaultSerialInterface is the first entry.
            return new List<WindOINV3.CDC.ePort>() { WindOINV3.CDC.ePort.E_RS485_422_2WIRE, WindOINV3.CDC.ePort.E_RS485_422_4WIRE };
        }
        /// <summary>
        /// シリアル1の範囲チェックをポート0から始める必要があるかどうかを返します
        /// </summary>
        /// <returns>true 必要がある false 必要がない</returns>
        public override bool IsSerial1NeedCheckPort0()
        {
            // True only for serial 1. Serial 2 and serial 3 return false, so their range checks
            // start elsewhere.
            return true;
        }
        /// <summary>
        /// シリアル2の範囲チェックをポート0から始める必要があるかどうかを返します
        /// </summary>
        /// <returns>true 必要がある false 必要がない</returns>
        public override bool IsSerial2NeedCheckPort0()
        {
            // False here, while IsSerial2NeedCheckPort12 returns true. Serial 2 uses the port-12
            // check instead of the port-0 check.
            return false;
        }
        /// <summary>
        /// シリアル1の設定番号が"192"で始まるかどうかを返します
        /// </summary>
        /// <returns>true 必要がある false 必要がない</returns>
        public override bool IsSerial1NeedCheckPort12()
        {
            // Serial 1 does not use the port-12 check; it uses the port-0 check
            // (IsSerial1NeedCheckPort0 is true).
            return false;
        }
        /// <summary>
        /// シリアル2の設定番号が"192"で始まるかどうかを返します
        /// </summary>
        /// <returns>true 必要がある false 必要がない</returns>
        public override bool IsSerial2NeedCheckPort12()
        {
            // Only serial 2 returns true for the port-12 check on this model. Serial 1 and serial
            // 3 return false.
            return true;
        }

        /// <summary>
        /// 印刷時、CDS-C7を使用する場合にCOM1に接続、及び標準プロトコルなどでのCOMポート設定有効などの有効無効を返します。
        /// </summary>
        /// <returns>true 印刷時、CDS-C7を使用する場合にCOM1に接続、及び標準プロトコルなどでのCOMポート設定が無効 false 印刷時、CDS-C7を使用する場合にCOM1に接続、及び標準プロトコルなどでのCOMポート設が有効</returns>
        public override bool IsCOMInterface()
        {
            // False means the COM port settings stay enabled, following the meaning given in the
            // returns tag.
            return false;
        }

        /// <summary>
        /// PCコンピューターリンクの「インターフェース」に表示するアイテムリストを返す
        /// </summary>
        /// <returns>「インターフェース」に表示するアイテムリスト</returns>
        public override string[] GetInterfaceItems()
        {
            // The three entries are RS232C, RS422/485 and Ethernet, in that order. Any code that
            // maps a selected index back to an interface depends on this order.
            return new string[]
                {
                    WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_COM_RS232C_50"),
                    WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_COM_RS422_485_50"),
                    WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_ETHERNET_50")
                };
        }

        /// <summary>
        /// 各Ssertコンポーネントの「フロー制御」に表示するアイテムリストを返す
        /// </summary>
        /// <returns>「フロー制御」に表示するアイテムリスト</returns>
        public override string[] GetFlowControlItems()
        {
            // There are two choices, none and ER. The trailing comma does not add an empty
            // element.
            return new string[]
                {
                    WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_NONE_50"),
                    WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_ER_50"),
                };
        }

        /// <summary>
        /// 各Ssertコンポーネントの「フロー制御」に表示するアイテムリストを返す
        /// </summary>
        /// <returns>「フロー制御」に表示するアイテムリスト</returns>
        public override string[] GetFlowControlItemsForUserCommunication()
        {
            // User communication offers only "none" for flow control, which is narrower than the
            // two choices from GetFlowControlItems.
            return new string[]
                {
                    WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_NONE_50")
                };
        }

        /// <summary>
        /// 人機通信機能で使用する、初回起動時のデフォルトシリアルインターフェースを返します
        /// </summary>
        /// <returns>初回起動時のデフォルトシリアルインターフェース</returns>
        public override WindOINV3.CDC.ePort GetDefaultSerialInterface()
        {
            // This default must be one of the ports in GetPortArrayForSerial2, or the first-start
            // selection has no matching list entry.
            return WindOINV3.CDC.ePort.E_RS485_422_2WIRE;
        }

        /// <summary>
        /// 人機通信機能で使用する、初回起動時のデフォルトシリアルインターフェースを返します
        /// </summary>
        /// <returns>なし</returns>
        public override WindOINV3.CDC.ePort GetDefaultSerialInterfaceCom422()
        {
            // Returns the invalid-port marker, so callers must treat this value as "no default"
            // rather than as a real port.
            return WindOINV3.CDC.ePort.E_INVALID_PORT;
        }

        /// <summary>
        /// 拡張モジュール欄が表示されるかどうかを返します
        /// </summary>
        /// <returns>true 表示 false 非表示</returns>
        public override bool IsExpansionModuleVisible()
        {
            // The expansion module column is hidden, matching IsAnalogModuleEnabled returning
            // false.
            return false;
        }

        /// <summary>
        /// 独立動作モードに関するパラメータが有効かどうかを返します
        /// </summary>
        /// <returns>true 使用できる false 使用できない</returns>
        public override bool IsActionModeEnable()
        {
            // The parameters for independent operation mode are shown as usable for this model.
            return true;
        }

        /// <summary>
        /// UDPを通しての運転切換えが有効化どうかを返します
        /// </summary>
        /// <returns>true 有効 false　無効</returns>
        public override bool IsUDPOperationModeEnable()
        {
            // Switching the operation mode over UDP is not offered.
            return false;
        }

        /// <summary>
        /// SDメモリーカード、USB1はサポートしているかどうかを返します
        /// </summary>
        /// <returns>true サポートしている false　サポートしていない</returns>
        public override bool IsSDMemoryCardOrUSB1Enable()
        {
            // サポートしていない
            return false;
        }

        /// <summary>
        /// 対応通信機器やプロトコル番号の情報を外部ファイル(WNV_YYYY_MM_DD_hhmmss_sendxx.xml)から読み込むかどうかを返します
        /// </summary>
        /// <returns>true:読み込む false:読み込まない</returns>
        public override bool NeedLoadExternalDeviceAndProtocol()
        {
            // 読み込む
            return true;
        }

        /// <summary>
        /// 画面収録で画面収録ファイルのすべてファイル削除する機能が有効かどうかを返します
        /// 画面収録ファイルをP以外の機種からも削除できる（＝　他の機種で収録した画面収録ファイルをSDカードから削除する手段が有り）
        /// 削除する機能が有効　-> true 
        /// 削除する機能が無効　-> false
        /// </summary>
        public override bool IsEraseAllScreenshotFilesEnable()
        {
            // Erasing all screen recording files is enabled. Per the summary, this also covers
            // files recorded on other models.
            return true;
        }

        /// <summary>
        /// 制御機能が存在する場合　実行周期パラメータが有効かどうかを返します
        /// </summary>
        public override bool IsExecPeriodOfCtrlFuncEnable()
        {
            // Returns false. IsControlFunctionEnabled is also false for this model, so there is no
            // control function whose period could apply.
            return false;
        }

        /// <summary>
        /// コントローラとの間のイーサネットプロトコル通信で当値がChangeリクエストを送る時間をミリ秒で返します
        /// こちら、10ms2ptにより運用しています。
        /// </summary>
        public override int GetEthernetProcessingInterval()
        {
            // 100 ms between Change requests, per the summary.
            return 100;
        }
        /// <summary>
        /// OICをバックアップ電池容量低検出する機能and初期化用クロック・カレンダー・データ存在チェック機能が存在することを返す
        /// </summary>
        public override bool IsBatteryLowCheckOrInitClockDataExists()
        {
            // Both the battery-low check and the init clock data check are absent here, unlike
            // HG1G, which returns true.
            return false;
        }
        /// <summary>
        /// inching の有効無効
        /// </summary>
        public override bool IsInchingEnabled()
        {
            // Inching is enabled here; HG1G returns false.
            return true;
        }

        /// <summary>
        /// 機種ごとにシリアル(COM3 comコンポーネント） DisplayMemberを描画するアイテムを返します
        /// </summary>
        /// <returns>3101 描画する</returns>
        public override List<WindOINV3.CDC.ePort> GetPortArrayForSerial3()
        {
            // This list has one element, the invalid-port marker, not zero elements. Code that
            // tests Count == 0 to detect "no COM3" will not see this list as empty.
            return new List<WindOINV3.CDC.ePort>() { WindOINV3.CDC.ePort.E_INVALID_PORT };
        }

        /// <summary>
        /// PCコンピューターリンクの場合のシリアル３で選べるインターフェースのアイテムを返す
        /// </summary>
        /// <returns>PCコンピューターリンクの場合のシリアル３で選べるインターフェースのアイテム</returns>
        public override string[] GetSerial3InterfaceItems()
        {
            // Returns null, as for serial 1, so callers must null-check.
            return null;
        }

        /// <summary>
        /// シリアル３を表示する文字列を返します
        /// </summary>
        /// <returns>シリアル３を表示する文字列</returns>
        public override string GetSerial3Name()
        {
            // An empty string, not null, so it can be assigned to a label directly.
            return string.Empty;
        }

        /// <summary>
        /// 印刷機能(COM3)の有効/無効を返します
        /// </summary>
        /// <returns>true:印刷機能が有効 false:印刷機能が無効</returns>
        public override bool IsCOM3Enable()
        {
            // 無効
            return false;
        }

        /// <summary>
        /// シリアル3のポート0を考慮する（PC連携　コンピューターリンク　人機通信等で共通）
        /// </summary>
        /// <returns>true ポート0を考慮する　false　考慮しない</returns>
        public override bool IsIgnorePort0ForSerial3()
        {
            // Returns true, the same as serial 1 and serial 2, even though serial 3 has no usable
            // port.
            return true;
        }

        /// <summary>
        /// シリアル2の見える・見えないを返します
        /// </summary>
        /// <returns>true:見える false:見えない</returns>
        public override bool IsSerial2InterfaceVisible()
        {
            // Serial 2 stays visible while the general user-communication serial interface is
            // hidden by IsSerialInterfaceVisible.
            return true;
        }

        /// <summary>
        /// シリアル3の範囲チェックをポート0から始める必要があるかどうかを返します
        /// </summary>
        /// <returns>true 必要がある false 必要がない</returns>
        public override bool IsSerial3NeedCheckPort0()
        {
            // Returns false; with no real COM3 port there is no range to check.
            return false;
        }

        /// <summary>
        /// シリアル3の設定番号が"192"で始まるかどうかを返します
        /// </summary>
        /// <returns>true 必要がある false 必要がない</returns>
        public override bool IsSerial3NeedCheckPort12()
        {
            // The port-12 check does not apply to serial 3.
            return false;
        }

        /// <summary>
        /// WindLDR連携機能が有効/無効を返す
        /// </summary>
        /// <returns>true:有効 false:無効</returns>
        public override bool IsNeedWindLDR()
        {
            // The WindLDR link function is off for this model.
            return false;
        }

        /// <summary>
        /// BACnet通信機能の有効/無効を返す
        /// </summary>
        /// <returns>true:有効 false:無効</returns>
        public override bool IsBacnetEnabled()
        {
            // BACnet is off, so how it starts (IsBACNetStartingByNV) has no effect here.
            return false;
        }

        /// <summary>
        /// BACNet通信が、動作プロトコルでの有効化か、NVRAM設定かを返します
        /// </summary>
        /// <returns>true：NVRAM設定で起動。false：動作プロトコルで起動</returns>
        public override bool IsBACNetStartingByNV()
        {
            // Returns false, meaning BACnet would start by the operating protocol rather than from
            // NVRAM.
            return false;
        }

        /// <summary>
        /// 画面作成でひらがなキーボードの使用可能かどうかを返します
        /// </summary>
        public override bool IsHiraganaKeyBoardEnabled()
        {
            // The hiragana keyboard is not offered in screen creation.
            return false;
        }

        /// <summary>
        /// 外字コード・外字辞書が使えるかどうかを返します true:使える false:使えない
        /// </summary>
        /// <returns>true:使える false:使えない</returns>
        public override bool IsFontDictionaryEnabled()
        {
            //使えない
            return false;
        }
        /// <summary>
        /// デュアルチャンネルとAVI動画の有無
        /// true：利用できる。 false:利用できない
        /// </summary>
        public override bool IsDualChannelAndAVIMovie()
        {
            // Neither dual channel nor AVI movies are offered, consistent with IsMultimediaEnable
            // returning false.
            return false;
        }

        /// <summary>
        /// アナログ入力出力モジュールの有無
        /// True:使用できる False:使用できない
        /// </summary>
        public override bool IsAnalogModuleEnabled()
        {
            // Analog I/O modules are not offered.
            return false;
        }

        /// <summary>
        /// コントローラ機能データの有無
        /// True:使用できる False:使用できない
        /// </summary>
        public override bool IsControllerFunctionDataAvailable()
        {
            // 使用できない
            return false;
        }

        /// <summary>
        /// F15以降をダウンロードする場合にXMLファイルを削除してデータをダウンロードするかどうかを返します。
        /// </summary>
        /// <returns>true : データダウンロードに行う前XMLファイルを削除 false：データダウンロードに行う前XMLファイルを削除しない。</returns>
        public override bool IsKeepC2fFile()
        {
            // False, while HG1P and HG1G return true. By the returns tag, this model does not
            // delete the XML file before a download.
            return false;
        }

        /// <summary>
        /// オーディオ入力の有効無効
        /// </summary>
        /// <returns>true：可能。false：不可</returns>
        public override bool IsAudioInputEnabled()
        {
            // 不可
            return false;
        }

        /// <summary>
        ///  AGデータシーケンスでの待機時間
        /// </summary>
        public override int Sleep_AG
        {
            // The wait for the AG data sequence. It is the same in all three models, and its unit
            // is not stated here.
            get { return 4000; }
        }

        /// <summary>
        /// IP アドレスのインクリメントが利用でき→true　をかえす、利用できない→falseかえす
        /// </summary>
        /// <returns>true	利用できる
        ///		false	利用できない</returns>
        public override bool IsIPAddressIncrementSupported()
        {
            // IP address increment is not offered.
            return false;
        }

        /// <summary>
        /// 機種ごとにCOMに関する表示が無効である場合はTrueを返す
        /// </summary>
        public override bool IsCOMInvalid()
        {
            // True hides the COM-related display. That display is separate from the per-port lists
            // above, which are still provided.
            return true;
        }

        /// <summary>
        /// 機種ごとにMQTT機能サポートの有無 ture:サポートあり、　false:サポートなし
        /// </summary>
        public override bool IsMQTTEnabled()
        {
            // MQTT is not supported.
            return false;
        }

        /// <summary>
        /// 機種ごとにSNSの有無 true SNSの機種 false SNSでない機種
        /// </summary>
        public override bool IsSNSEnabled()
        {
            // Returns false for this model.
            return false;
        }

        /// <summary>
        /// 機種ごとにﾃﾞｰﾀｺﾋﾟｰ機能の有無 ture:使える　false:使え無い
        /// </summary>
        public override bool IsDataCopyEnabled()
        {
            // Data copy is off, like IsCopyFilesEnable.
            return false;
        }

        /// <summary>
        /// 接続相手の通信速度設定の有無 ture:できる　false:できない
        /// </summary>
        public override bool IsConnectSpeedSetingVisiable()
        {
            // The connection speed setting is shown here; HG1G returns false.
            return true;
        }

        /// <summary>
        /// リナックスシリーズかどうかをかえす
        /// </summary>
        public override bool IsLinuxSeries()
        {
            // This model is not in the Linux series, so any Linux-only paths do not apply.
            return false;
        }
        /// <summary>
        /// サブホストのサポート 可能true 不可false
        /// </summary>
        public override bool IsSupportSubHost()
        {
            // A sub host is supported.
            return true;
        }
        /// <summary>
        /// フィル機能のサポート 可能true 不可false
        /// </summary>
        public override bool IsSupportFill()
        {
            // The fill function is supported.
            return true;
        }
        /// <summary>
        /// 機能の使用
        /// </summary>
        public override bool IsSupportSelectorSwitch()
        {
            // The selector switch is supported.
            return true;

        }
        /// <summary>
        /// VR機能の使用
        /// </summary>
        public override bool IsSupportPotentiometer()
        {
            // The potentiometer (VR) function is supported.
            return true;
        }

        /// <summary>
        /// アウトラインフォントが有効かどうかを返す
        /// </summary>
        public override bool IsOutlineFontEnabled()
        {
            // Outline fonts are not available.
            return false;
        }

        /// <summary>
        /// Returns the fixed default IP address for this model as a dotted-quad string. It is the
        /// same in all three models.
        /// </summary>
        public override string GetDefaultIP()
        {
            // This literal is returned as is and is not parsed or checked here.
            return "192.168.1.6";
        }

        /// <summary>
        /// 非同期の送信処理完了タイムアウト時間設定の設定の表示の有無 ture:できる　false:できない
        /// </summary>
        public override bool IsConnTimeOutEnable()
        {
            // The asynchronous send timeout setting is shown.
            return true;
        }

        /// <summary>
        /// 現在の機種はVolume値調整の機能をサポートしているかどうかを返します
        /// </summary>
        /// <returns>true サポート済み、false　サポートしていない。</returns>
        public override bool IsSupportingVolume()
        {
            // Volume adjustment is not supported, consistent with IsSupportUSBSpeaker returning
            // false.
            return false;
        }

        /// <summary>
        /// SNTPを有効化機能の有効無効
        /// sntpを使う機種 True 、使わない機種 false 
        /// </summary>
        public override bool IsSNTPSupported()
        {
            // SNTP is not offered.
            return false;
        }

        /// <summary>
        /// ドライブAを表示する文字列を返します
        /// </summary>
        /// <returns>ドライブAを表示する文字列</returns>
        public override string GetDriveAName()
        {
            // Drive A label, fetched from resources on each call.
            return WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_SOURCECOMBO_STRING1_50");
        }

        /// <summary>
        /// ドライブBを表示する文字列を返します
        /// </summary>
        /// <returns>ドライブBを表示する文字列</returns>
        public override string GetDriveBName()
        {
            // Drive B label, fetched the same way as drive A.
            return WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_SOURCECOMBO_STRING2_50");
        }

        /// <summary>
        /// パスワードレベル設定における、指定した行のレベル名を取得します。
        /// </summary>
        /// <returns>パスワードレベル設定における、指定した行のレベル名</returns>
        public override string GetSecurityName(int rowIndex)
        {
            // The key is built from rowIndex; for example, rowIndex 3 gives
            // "WNV_SECURITY_OPERATOR_3_50". No range check is done here, so the caller must pass
            // only rows that have a resource key.
            return WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString(string.Format("WNV_SECURITY_OPERATOR_{0}_50", rowIndex));
        }

        /// <summary>
        /// オンラインデータの保護が使用できる→true　をかえす、できない→falseかえす
        /// </summary>
        /// <returns>true	使用できる
        ///		false	使用できない</returns>
        public override bool IsOnlineEncryption()
        {
            // False here, while HG1P and HG1G return true. Online data protection is not offered
            // on this model.
            return false;
        }

        /// <summary>
        /// 対応機種がWiFi-USBをサポートするかを取得する
        /// </summary>
        /// <returns>	true  サポートしている
        ///		false サポートしていない</returns>
        public override bool IsSupportWifiUSB()
        {
            // WiFi-USB is not supported.
            return false;
        }


        /// <summary>
        /// 対応機種がUSB1・USBスピーカーをサポートするかを取得する
        /// </summary>
        /// <returns>	true サポートしている
        ///		false	サポートしていない</returns>
        public override bool IsSupportUSBSpeaker()
        {
            // A USB speaker is not supported.
            return false;
        }

        /// <summary>
        /// ソフトウェアシーケンスプログラムでシーケンスプログラム名が「#」で始まる場合、ユーザー名での起動を行うかどうかを返します
        /// </summary>
        /// <returns>true 行う　false　行わない</returns>
        public override bool IsSupportUserNameUsingSharpAsStart()
        {
            // true 使用できる
            return true;
        }

        /// <summary>
        /// 外部メモリーの操作でフォーマットボタン使用できる場合は true
        /// </summary>
        /// <returns>true	使用できる
        ///		false	使用できない</returns>
        public override bool IsSupportFormatExternalMemory()
        {
            // The format button for external memory is enabled.
            return true;
        }

        /// <summary>
        /// NVRAM設定スタート画面のグループボックス、ラベル、ピクチャーボックスの可視性を返します。
        /// </summary>
        /// <returns>true ：グループボックス、ラベル、ピクチャーボックスが可視である。
        ///　　　　 false：グループボックス、ラベルピクチャーボックスが可視でない。</returns>
        public override bool IsStartLogoVisible()
        {
            // The start logo controls are hidden, in line with MaxStartLogoPictureSize returning
            // 0.
            return false;
        }

        /// <summary>
        ///オーディオ入力のサンプリングレート の有効無効
        /// </summary>
        public override bool IsSupportSamplingRates(uint samplingRage)
        {
            // The rate argument is ignored and the result is false for every value, because audio
            // input itself is off.
            return false;
        }

        /// <summary>
        ///イーサネットのTime to live機能の制約メッセージを出すかを返す
        /// </summary>
        public override bool IsShowEthernetRestrictLabel()
        {
            // The Ethernet TTL restriction message is never shown.
            return false;
        }



        /// <summary>
        ///「ライブラリ機能」のNMF構成機種V0201シリーズを開ける
        /// </summary>
        public override bool IsSupporNMFForLibrary()
        {
            // Returns true for opening NMF V0201-series models in the library function.
            return true;
        }

        /// <summary>
        /// USB1/USB2で人機通信機能の利用可能かどうかをかえす true 利用可能、false 利用不可
        /// </summary>
        public override bool IsUSB2SupporUserCommunication()
        {
            // User communication over USB is not available.
            return false;
        }

        /// <summary>
        ///　V0201シリーズ機種タイプ取得の関数のバージョンコードを返す
        /// </summary>
        public override byte GetNMFV0201SeriesVersion()
        {
            // Version code 2 for the V0201 series query. It equals the V0202 code on this model.
            return 2;
        }

        /// <summary>
        ///　V0202シリーズ機種タイプ取得の関数のバージョンコードを返す
        /// </summary>
        public override byte GetNMFV0202SeriesVersion()
        {
            // Version code 2 for the V0202 series query.
            return 2;
        }

        /// <summary>
        /// フォント置換え設定の設定可否コントロールの可視性を返す
        /// 必要になった場合EffectDirectionとDirectionNoCasherの可視性について見てください。
        /// </summary>
        public override bool[] GetFontReplaceControlsVisibleUsual()
        {
            // Three flags are read by position, so their order must match the controls they drive.
            // The middle control is hidden.
            return new bool[] { true, false, true };
        }

        /// <summary>
        /// 制御機能の有効状態
        /// </summary>
        public override bool IsControlFunctionEnabled()
        {
            // The control function is disabled.
            return false;
        }

        /// <summary>
        /// プロトコルの制御機器の有効状態
        /// </summary>
        public override bool IsControlDeviceEnabled()
        {
            // The control device protocol is disabled.
            return false;
        }

        /// <summary>
        /// 初期化クロック、カレンダー データの情報を表示するかどうかを返す
        /// </summary>
        public override bool IsDisplayInitClockData()
        {
            // Init clock and calendar data are not displayed, matching
            // IsBatteryLowCheckOrInitClockDataExists returning false.
            return false;
        }

        /// <summary>
        /// 24bitのサポート
        /// </summary>
        public override bool Is24bitSupport()
        {
            // 24-bit support is off.
            return false;
        }

        /// <summary>
        /// EtherNetのIP機能（関連パラメータなど）の有効状態
        /// </summary>
        public override bool IsEtherNetIPEnabled()
        {
            // Ethernet IP features are disabled.
            return false;
        }

        /// <summary>
        /// 機種ごとに、NVRAM設定『スタートロゴ』にインポートする写真のサイズ、
        /// 解像度サイズの設定を返す。
        /// </summary>
        public override int MaxStartLogoPictureSize()
        {
            // A size of 0 means no start logo picture is sized for import; the start logo controls
            // are hidden as well.
            return 0;
        }

        /// <summary>
        /// QR code display is not enabled.
        /// </summary>
        public override bool IsQRCodeDisplayEnabled()
        {
            // false
            return false;
        }
        /// <summary>
        /// The storage method setting for numeric control-device data is not supported.
        /// </summary>
        public override bool IsStorageMethodOfNumericDataForControlDeviceSupport()
        {
            return false;
        }

        /// <summary>
        /// Glove mode is not supported.
        /// </summary>
        public override bool IsEnableGloveModeSupport()
        {
            // falseを返す
            return false;
        }

        /// <summary>
        /// Returns true, meaning the model supports transferring files into a subfolder after the
        /// subfolder is created.
        /// </summary>
        public override bool IsTranFilesToSubfoDirAftCreSubfoDirSupport()
        {
            // サポートしている
            return true;
        }
    }
}

/*
 * Serializes an EtherNet/IP settings table into a little-endian byte list and parses that layout
 * back into new objects. The table holds one base-settings object, a scan list whose entries each
 * carry connections, and a connection-point list. GenerateBinaryCodes writes a fixed 36-byte
 * header and then the scanner-setting, scan-list and connection-point areas through three private
 * writers that append to the same list. Each writer reserves its size fields as 0xFF bytes and
 * overwrites them once the area's byte count is known. A second stream, built by
 * GenerateCommentBinaryCodes, carries node names, connection-name indices and optionally
 * gzip-compressed files from an EDS subfolder of the project temporary folder, whose paths
 * GetEDSFilePath keeps inside that folder. ReadFromBinaryCodes must run before
 * ReadCommentFromBinaryCodes, because the comment reader matches its entries to scan targets
 * already loaded, by TargetID, and indexes their connections.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.IO.Compression;
using GartaVan.EIP.Interface;


namespace GartaVan.EIP.DataClasses {
    /// <summary>
    /// EtherNet/IP 設定テーブル
    /// </summary>
    public class EtherNetIPDataTable : IEtherNetIPDataTable {
        /// <summary>
        /// バイナリコード範囲サイズ
        /// </summary>
        public const int HEADER_RANGE_SIZE = 36;

        /// <summary>
        /// EtherNET/IPコメント用スタート番号
        /// </summary>
        private const byte EtherNETIPComments = 22;

        /// <summary>
        /// バイナリコード
        /// </summary>
        private List<byte> binaryData = new List<byte>();

        /// <summary>
        /// バイナリコードコメント
        /// </summary>
        private List<byte> binaryDataComment = new List<byte>();

        /// <summary>
        /// EDSファイルバイナリ格納サイズ
        /// </summary>
        public int EDSFilesSize { get; private set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public EtherNetIPDataTable() {
            // Starts all three collections empty, so on a new table the getters and
            // GenerateBinaryCodes see zero-length lists rather than null; Clone also relies on
            // this before filling its copy.
            etherNetIPDataBase = new EtherNetIPDataBase();
            etherNetIPConnectionPointList = new List<EtherNetIPConnectionPoint>();
            etherNetIPScanList = new List<EtherNetIPScan>();
        }

        /// <summary>
        /// EtherNET/IP基本情報取得
        /// </summary>
        /// <returns>EtherNET/IP基本情報</returns>
        public EtherNetIPDataBase GetEtherNetIPBaseData() {
            // Returns the live object, not a copy, so edits made by the caller change what the
            // next GenerateBinaryCodes writes.
            return etherNetIPDataBase;
        }

        /// <summary>
        /// EtherNET/IP常時スキャンリスト取得
        /// </summary>
        /// <returns>EtherNET/IP常時スキャンリスト</returns>
        public List<EtherNetIPConnectionPoint> GetEtherNetIPConnectionPointListData() {
            // Live list reference; the connection-point area is written in this list's order.
            return etherNetIPConnectionPointList;
        }

        /// <summary>
        /// EtherNET/IPスキャンリスト取得
        /// </summary>
        /// <returns>EtherNET/IPスキャンリスト</returns>
        public List<EtherNetIPScan> GetEtherNetIPScanListData() {
            // Live list reference; the scan-list writer stores each entry's position in this list,
            // not its TargetID, as the target number of its connections.
            return etherNetIPScanList;
        }

        /// <summary>
        /// EtherNET/IPテーブルのクリア
        /// </summary>
        public void ClearAllEtherNetIPDataTable() {
            // Replaces the three references instead of clearing the old collections, so any list
            // handed out earlier by a getter or passed to a setter keeps its contents and is no
            // longer attached to this table.
            etherNetIPDataBase = new EtherNetIPDataBase();
            etherNetIPConnectionPointList = new List<EtherNetIPConnectionPoint>();
            etherNetIPScanList = new List<EtherNetIPScan>();
        }

        /// <summary>
        /// 複製
        /// </summary>
        /// <returns>複製データ</returns>
        public IEtherNetIPDataTable Clone() {
            // The constructor already supplies new empty lists, so the Clear calls below leave
            // them empty and the loops fill them in source order.
            EtherNetIPDataTable data = new EtherNetIPDataTable();

            /// EtherNet/IPコネクションポイントリスト
            /// EtherNETIP_Table
            data.etherNetIPConnectionPointList.Clear();
            /// EtherNet/IP	Hsc_DataTable
            data.etherNetIPScanList.Clear();

            // Base settings come from the object's own Clone. The list items below also go through
            // their own Clone into new list objects, so adding or removing entries on the copy
            // leaves this table's lists unchanged.
            data.etherNetIPDataBase = this.etherNetIPDataBase.Clone();

            for (int i = 0; i < this.etherNetIPConnectionPointList.Count; i++) {
                data.etherNetIPConnectionPointList.Add(this.etherNetIPConnectionPointList[i].Clone());
            }

            for (int i = 0; i < this.etherNetIPScanList.Count; i++) {
                data.etherNetIPScanList.Add(this.etherNetIPScanList[i].Clone());
            }

            return data;
        }

        /// <summary>
        /// ImportExportFileManagerDialog、ImportExportFileManagerのため
        /// プロジェクトにない、バイナリとして展開されるData
        /// </summary>
        public List<byte> EtherNetIPDataTableBinaryData {
            // Returns the same list object on every call. Its content is whatever the last
            // GenerateBinaryCodes left, and the next call clears and rebuilds it in place, so
            // anyone holding the reference sees the change.
            get { return this.binaryData; }
        }

        #region バイナリコードの分析

        /// <summary>
        /// バイナリコードの生成
        /// </summary>
        public void GenerateBinaryCodes() {
            // Everything below appends in order, so the image starts empty and the previous bytes
            // are discarded; byte offsets in the following comments count from zero here.
            binaryData.Clear();

            //ヘッダの作成

            //そのまま格納する
            binaryData.Add(185);

            //ID
            binaryData.Add(0);

            //ビットローテーションデータ
            for (int i = 0; i < 4; i++) {
                // Bytes 2 to 5 are 0xFF for now; at the end they are overwritten with the total
                // size in 4-byte units.
                binaryData.Add(255);
            }

            //応答時間監視機能、変更情報通知機能
            for (int i = 0; i < 2; i++) {
                // Bytes 6 and 7, both zero.
                binaryData.Add(0);
            }

            //データサイズ(29の場合は99 00 00 00)
            uint size = 7;
            // Bytes 8 to 11 hold the uint 7 in machine byte order, low byte first on little-endian
            // machines; nothing later overwrites them.
            binaryData.AddRange(BitConverter.GetBytes(size));


            //スキャナ設定部の位置を記録しておく
            int scannersettingareapos = binaryData.Count;

            //ビットローテーションデータ
            for (int i = 0; i < 4; i++) {
                // Bytes 12 to 15 are the size slot at scannersettingareapos, overwritten after the
                // scanner-setting area is written.
                binaryData.Add(255);
            }

            //スキャンリスト部の位置を記録しておく
            int scanlistareapos = binaryData.Count;

            //ビットローテーションデータ
            for (int i = 0; i < 4; i++) {
                // Bytes 16 to 19 are the size slot at scanlistareapos, overwritten after the
                // scan-list area is written.
                binaryData.Add(255);
            }

            //予約
            for (int i = 0; i < 16; i++) {
                // Bytes 20 to 35 finish the header. The header is therefore 36 bytes, matching
                // HEADER_RANGE_SIZE, and the scanner-setting area starts at offset 36; the reader
                // skips the same 36 bytes.
                binaryData.Add(0);
            }

            //スキャナ設定部
            uint scannersettingareasize = this.GenerateBinaryCodesScannersettingarea(ref this.binaryData);

            //データサイズを再設定(スキャナ設定部のバイナリコード格納位置から格納)
            size = (28 + scannersettingareasize) / 4;

            // The scanner-setting area has a fixed layout and always returns 28, so this value is
            // (28 + 28) / 4 = 14. The four assignments below store it low byte first at bytes 12
            // to 15.
            binaryData[scannersettingareapos] = (byte)(size & 0xFF);
            scannersettingareapos++;

            binaryData[scannersettingareapos] = (byte)((size >> 8) & 0xFF);
            scannersettingareapos++;

            binaryData[scannersettingareapos] = (byte)((size >> 16) & 0xFF);
            scannersettingareapos++;

            binaryData[scannersettingareapos] = (byte)((size >> 24) & 0xFF);


            //スキャンリスト部
            uint scanlistareasize = this.GenerateBinaryCodesScanlistarea(ref this.binaryData);

            //データサイズを再設定(スキャンリスト部のバイナリコード格納位置から格納)
            size = (28 + scannersettingareasize + scanlistareasize) / 4;

            // Integer division drops any remainder. With an empty scan list that area returns 12
            // (size field 4, count and alignment 4, connection total and reserved 4), giving (28 +
            // 28 + 12) / 4 = 17 at bytes 16 to 19.
            binaryData[scanlistareapos] = (byte)(size & 0xFF);
            scanlistareapos++;

            binaryData[scanlistareapos] = (byte)((size >> 8) & 0xFF);
            scanlistareapos++;

            binaryData[scanlistareapos] = (byte)((size >> 16) & 0xFF);
            scanlistareapos++;

            binaryData[scanlistareapos] = (byte)((size >> 24) & 0xFF);


            //コネクションポイントリスト部
            this.GenerateBinaryConnectionpointlistarea(ref this.binaryData);

            //予約
            for (int i = 0; i < 2; i++) {
                // Two reserved bytes and then a checksum field, all written as zero; the reader
                // skips these last four bytes.
                binaryData.Add(0);
            }

            //チェックサム
            for (int i = 0; i < 2; i++) {
                binaryData.Add(0);
            }

            //サイズ格納
            int _totalsize = (binaryData.Count - 8) / 4;

            // Total size in 4-byte units, not counting the first 8 bytes, written over the 0xFF
            // bytes at offsets 2 to 5. Empty tables give 36 header + 28 scanner + 12 scan list + 8
            // connection-point + 4 trailer = 88 bytes, so (88 - 8) / 4 = 20.
            binaryData[2] = (byte)(_totalsize & 0xFF);
            binaryData[3] = (byte)((_totalsize >> 8) & 0xFF);
            binaryData[4] = (byte)((_totalsize >> 16) & 0xFF);
            binaryData[5] = (byte)((_totalsize >> 24) & 0xFF);
        }

        /// <summary>
        /// スキャナ設定部バイナリコード生成
        /// </summary>
        /// <param name="binaryData">バイナリコード(記録するべき位置から跳んで処理を行うので、配列にする)</param>
        private uint GenerateBinaryCodesScannersettingarea(ref List<byte> binaryData) {

            // result counts the bytes written after the 4-byte size field. The field itself is
            // left out of the stored size, but the return value adds it back, so
            // GenerateBinaryCodes gets the full area length.
            uint result = 0;
            int size_pos = binaryData.Count;

            //ビットローテーションデータ
            for (int j = 0; j < 4; j++) {
                // Size slot for this area, overwritten through size_pos at the end of the method.
                binaryData.Add(255);
            }

            //リフレッシュ上限値
            ushort refleshupperlimit = (ushort)etherNetIPDataBase.RefleshUpperLimit;
            // Two-byte fields in this method go low byte first; the reader takes RefleshUpperLimit
            // back with ReadUInt16 from the same position.
            binaryData.Add((byte)(refleshupperlimit & 0xFF));
            binaryData.Add((byte)((refleshupperlimit & 0xFF00) >> 8));
            result += 2 * 1;

            //応答時間監視機能、変更情報通知機能
            for (int j = 0; j < 2; j++) {
                // Two zero bytes; ReadFromBinaryCodes discards the matching pair.
                binaryData.Add(0);
                result += 1;
            }

            //オートコネクト許可
            ushort autoconnect = (ushort)etherNetIPDataBase.AutoConnect;
            // AutoConnect is written in the same little-endian 16-bit form and read back with
            // ReadUInt16.
            binaryData.Add((byte)(autoconnect & 0xFF));
            binaryData.Add((byte)((autoconnect & 0xFF00) >> 8));
            result += 2 * 1;

            //予約
            for (int i = 0; i < 2; i++) {
                binaryData.Add(0);
                result += 1;
            }

            //IOデータサイズを4バイト境界にする
            for (int i = 0; i < 2; i++) {
                binaryData.Add(0);
                result += 1;
            }

            //IANAからの割り当て時の指定は1とのこと
            byte iana = 1;
            // Constant byte 1, written whatever the table holds.
            binaryData.Add(iana);
            result += 1;

            //復旧時のIPアドレス拡張フラグ
            byte ipaddresserev = 0xFF;
            // Constant 0xFF byte.
            binaryData.Add(ipaddresserev);
            result += 1;


            //呼び出し先クラス側の文字列で格納される IP -> バイナリ32bit
            string[] stlIpMulticast;
            int _ip240;
            int _ip255;
            int _ip000_1;
            int _ip000_2;
            stlIpMulticast = "239.255.0.0".Split('.');
            _ip240 = 0;
            _ip255 = 0;
            _ip000_1 = 0;
            _ip000_2 = 0;

            // Parts 0 to 2 fill their own variables, and any part from index 3 on goes to
            // _ip000_2, so a four-part string sets each variable once. A part that does not parse
            // leaves its variable at 0, because int.TryParse sets its out value to 0 on failure.
            for (int k = 0; k < stlIpMulticast.Count(); k++) {
                switch (k) {
                    case 0:
                        int.TryParse(stlIpMulticast[k], out _ip240);
                        break;
                    case 1:
                        int.TryParse(stlIpMulticast[k], out _ip255);
                        break;
                    case 2:
                        int.TryParse(stlIpMulticast[k], out _ip000_1);
                        break;
                    default:
                        int.TryParse(stlIpMulticast[k], out _ip000_2);
                        break;
                }
            }

            byte[] bytes;

            // BitConverter.GetBytes(int) follows the machine byte order; on little-endian machines
            // bytes[0] is the low byte, which is the octet value for 0 to 255.
            bytes = BitConverter.GetBytes(_ip240);
            binaryData.Add(bytes[0]);

            bytes = BitConverter.GetBytes(_ip255);
            binaryData.Add(bytes[0]);

            bytes = BitConverter.GetBytes(_ip000_1);
            binaryData.Add(bytes[0]);

            bytes = BitConverter.GetBytes(_ip000_2);
            binaryData.Add(bytes[0]);

            // The four octets are counted together here rather than after each Add.
            result += 4 * 1;

            //エフェメラルポート
            ushort ephemeralport = 0;

            // Fixed values: port 0 as 0x00 0x00, then timeout 60 as 0x3C 0x00.
            binaryData.Add((byte)(ephemeralport & 0xFF));
            binaryData.Add((byte)((ephemeralport & 0xFF00) >> 8));
            result += 2 * 1;

            //拡張用タイムアウト
            ushort exturemeouttime = 60;

            binaryData.Add((byte)(exturemeouttime & 0xFF));
            binaryData.Add((byte)((exturemeouttime & 0xFF00) >> 8));
            result += 2 * 1;

            //予約
            for (int i = 0; i < 4; i++) {
                // After these four bytes result is 24 (2+2+2+2+2+1+1+4+2+2+4). The assignments
                // below store it little-endian in the size slot, and the method returns 28.
                binaryData.Add(0);
                result += 1;
            }

            //sizeを再設定
            //size_pos [4bytes]
            binaryData[size_pos] = (byte)(result & 0xFF);
            size_pos++;

            binaryData[size_pos] = (byte)((result >> 8) & 0xFF);
            size_pos++;

            binaryData[size_pos] = (byte)((result >> 16) & 0xFF);
            size_pos++;

            // Last byte of the size slot; size_pos moved one byte per assignment from the start of
            // the slot.
            binaryData[size_pos] = (byte)((result >> 24) & 0xFF);


            //各設定部の大きさに4バイト分を加算して返す
            return result + 4;
        }

        /// <summary>
        /// スキャンリスト部バイナリコード生成
        /// </summary>
        /// <param name="binaryData">バイナリコード(記録するべき位置から跳んで処理を行うので、配列にする)</param>
        private uint GenerateBinaryCodesScanlistarea(ref List<byte> binaryData) {

            // result counts every byte appended after this area's 4-byte size field, including
            // each connection's own size slots. The manager calls below receive it by ref so that
            // the bytes they append can be counted.
            uint result = 0;
            int size_pos = binaryData.Count;

            //ビットローテーションデータ
            for (int j = 0; j < 4; j++) {
                // Size slot for the area at size_pos.
                binaryData.Add(255);
            }

            //リストの数
            ushort listnum = (ushort)etherNetIPScanList.Count;
            // Target count as 16-bit little-endian; the ushort cast keeps only the low 16 bits of
            // the list count.
            binaryData.Add((byte)(listnum & 0xFF));
            binaryData.Add((byte)((listnum & 0xFF00) >> 8));
            result += 2 * 1;

            //IOデータサイズを4バイト境界にする
            for (int j = 0; j < 2; j++) {
                // Two zero bytes bring the count field to 4 bytes before the fixed entries start.
                binaryData.Add(0);
                result += 1;
            }

            // One fixed 20-byte entry per scan target, in list order: a flag, TargetID, two zeros,
            // four IP octets, three secondary-address zeros, the compatibility byte, vendor,
            // device type, product code and two revision bytes.
            for (int i = 0; i < listnum; i++) {

                //disableをビットで格納する
                byte disable = 0;

                // Always 0; the reader skips this byte.
                binaryData.Add(disable);
                result += 1;

                //ターゲットID
                byte targetid = etherNetIPScanList[i].TargetID;
                binaryData.Add(targetid);
                result += 1;

                //かんばん方式を使わないので、すべて0にする
                for (int j = 0; j < 2; j++) {
                    binaryData.Add(0);
                    result += 1;
                }

                //IPアドレス
                string[] st_iparr;
                // The dotted address text is split and parsed the same way as the multicast
                // address above: a four-part string yields its octets in order, and missing or
                // non-numeric parts become 0.
                st_iparr = etherNetIPScanList[i].IpAddress.Split('.');

                int ip_1 = 0;
                int ip_2 = 0;
                int ip_3 = 0;
                int ip_4 = 0;

                // Index 3 and later parts go to ip_4, and each octet keeps only the low byte of
                // the parsed int, so a part of 300 is written as 44.
                for (int j = 0; j < st_iparr.Count(); j++) {
                    switch (j) {
                        case 0:
                            int.TryParse(st_iparr[j], out ip_1);
                            break;
                        case 1:
                            int.TryParse(st_iparr[j], out ip_2);
                            break;
                        case 2:
                            int.TryParse(st_iparr[j], out ip_3);
                            break;
                        default:
                            int.TryParse(st_iparr[j], out ip_4);
                            break;
                    }
                }

                byte[] bytes;

                bytes = BitConverter.GetBytes(ip_1);
                binaryData.Add(bytes[0]);

                bytes = BitConverter.GetBytes(ip_2);
                binaryData.Add(bytes[0]);

                bytes = BitConverter.GetBytes(ip_3);
                binaryData.Add(bytes[0]);
                
                bytes = BitConverter.GetBytes(ip_4);
                binaryData.Add(bytes[0]);

                result += 4 * 1;


                //セカンダリアドレス
                binaryData.Add(0);
                // Three zero bytes for the secondary address.
                result += 1;
                binaryData.Add(0);
                result += 1;
                binaryData.Add(0);
                result += 1;


                //CC-Link IE Field Networkとの互換性確認チェック
                byte compatiblecheck = (byte)etherNetIPScanList[i].CompatibleCheck;
                // Enum cast to a byte; the reader casts the same byte back to
                // EtherNetIP_CompatibilityCheck.
                binaryData.Add(compatiblecheck);
                result += 1;

                //ベンダーID
                ushort vendorid = etherNetIPScanList[i].EleckeyVendorID;
                // Vendor, device type and product code follow as three little-endian 16-bit
                // values.
                binaryData.Add((byte)(vendorid & 0xFF));
                binaryData.Add((byte)((vendorid & 0xFF00) >> 8));
                result += 2 * 1;

                //デバイスタイプ (PLC)
                ushort devicetype = etherNetIPScanList[i].EleckeyDeviceType;
                binaryData.Add((byte)(devicetype & 0xFF));
                binaryData.Add((byte)((devicetype & 0xFF00) >> 8));
                result += 2 * 1;

                //製品コード
                ushort productcode = etherNetIPScanList[i].EleckeyProductCode;
                binaryData.Add((byte)(productcode & 0xFF));
                binaryData.Add((byte)((productcode & 0xFF00) >> 8));
                result += 2 * 1;

                //メジャーリビジョン
                byte majorRevison = etherNetIPScanList[i].EleckeyMajorRevision;
                binaryData.Add(majorRevison);
                result += 1;

                //マイナーリビジョン
                byte minorRevison = etherNetIPScanList[i].EleckeyMinorRevision;
                // The minor revision closes the 20-byte entry, so result grows by 20 per target.
                binaryData.Add(minorRevison);

                result += 1;
            }

            //連続数表現
            ushort listnum_num = 0;
            // Counts connections over all targets. The reader loops on this total, not on the
            // target count, when it parses the connection records.
            for (int i = 0; i < etherNetIPScanList.Count; i++) {
                for (int j = 0; j < etherNetIPScanList[i].ConList.Count; j++) {
                    listnum_num++;
                }
            }

            // The total is stored in 16 bits, followed by two reserved zero bytes.
            binaryData.Add((byte)(listnum_num & 0xFF));
            binaryData.Add((byte)((listnum_num & 0xFF00) >> 8));
            result += 2 * 1;

            //予約
            for (int i = 0; i < 2; i++) {
                binaryData.Add(0);
                result += 1;
            }


            //コネクション設定部の出力
            for (int i = 0; i < etherNetIPScanList.Count; i++) {
                // One variable-length record per connection, grouped by target in list order. Each
                // record opens with a 2-byte length (ext_size) that counts everything after
                // itself, followed by the target's list index, which the reader uses to attach the
                // record to its target.
                for (int j = 0; j < etherNetIPScanList[i].ConList.Count; j++) {
                    //拡張サイズ用変数
                    uint ext_size = 0;

                    //コネクション設定部格納位置初期化
                    int bodybodypos = binaryData.Count;

                    //ビットローテーションデータ
                    for (int k = 0; k < 2; k++) {
                        // Size slot for ext_size, counted in result but not in ext_size; it is
                        // overwritten through bodybodypos at the end of the record.
                        binaryData.Add(255);
                        result += 1;
                    }


                    //ターゲットスキャナ番号
                    binaryData.Add((byte)(i & 0xFF));
                    // Only the low 16 bits of the list index i are stored; the reader uses this
                    // value directly as an index into etherNetIPScanList.
                    binaryData.Add((byte)((i & 0xFF00) >> 8));
                    result += 2 * 1;
                    ext_size += 2 * 1;


                    //コネクション名
                    ushort connectionname = 0;

                    // Name fills bits 15 to 12 of the 16-bit connection-name word, which leaves
                    // room for values 0 to 15.
                    byte connectionnamebit15_12 = (byte)etherNetIPScanList[i].ConList[j].Name;

                    connectionname |= (ushort)(connectionnamebit15_12 << 12);


                    //ターゲットのUse
                    byte targetnamebit11 = (byte)etherNetIPScanList[i].UseTarget;

                    // Bit 11 holds the target's UseTarget, the same for every connection of that
                    // target; the reader writes it back onto the target for each record.
                    connectionname |= (ushort)(targetnamebit11 << 11);


                    //コンフィギュレーション
                    byte confignamebit10 = 0;
                    // Bit 10 is set only for connections that are neither InputOnlyTag nor
                    // ExclusiveOwnerTAG and have UseConfigration true. The same bit later decides
                    // whether a configuration block is written, and the reader uses it to decide
                    // whether one is read.
                    if (etherNetIPScanList[i].ConList[j].Name != EtherNetIP_NameType.InputOnlyTag
                        && etherNetIPScanList[i].ConList[j].Name != EtherNetIP_NameType.ExclusiveOwnerTAG) {
                        if (etherNetIPScanList[i].ConList[j].UseConfigration)
                            confignamebit10 = 0x01;
                    }

                    connectionname |= (ushort)(confignamebit10 << 10);


                    //トリガ
                    byte triggerbit5_4 = (byte)etherNetIPScanList[i].ConList[j].Trigger;

                    // Trigger fills bits 5 to 4. Example: Name 2, UseTarget 1, no configuration,
                    // Trigger 1 and Timeout 3 give 0x2000 | 0x0800 | 0x0010 | 0x0003 = 0x2813,
                    // written as 0x13 0x28.
                    connectionname |= (ushort)(triggerbit5_4 << 4);


                    //通信タイムアウト
                    byte timeoutbit3_0 = (byte)etherNetIPScanList[i].ConList[j].Timeout;

                    // Timeout fills bits 3 to 0 and is OR-ed without a mask, so it must stay
                    // within 0 to 15 to leave the trigger bits intact.
                    connectionname |= (ushort)(timeoutbit3_0);


                    //connectionname [1bytes]
                    binaryData.Add((byte)(connectionname & 0xFF));
                    // The word is stored low byte first.
                    binaryData.Add((byte)((connectionname & 0xFF00) >> 8));
                    result += 2 * 1;
                    ext_size += 2 * 1;


                    //COS 抑止時間[ms](0～64999)
                    ushort cosinhibittime = 0;

                    //trigger = 0 = Cyclic
                    if (etherNetIPScanList[i].ConList[j].Trigger != 0)
                        cosinhibittime = (ushort)etherNetIPScanList[i].ConList[j].COSInhibitTime;

                    //cosinhibittime [4bytes]
                    binaryData.Add((byte)(cosinhibittime & 0xFF));
                    // cosinhibittime stays 0 unless Trigger is nonzero, so a cyclic trigger (0)
                    // writes 0 here whatever COSInhibitTime holds.
                    binaryData.Add((byte)((cosinhibittime & 0xFF00) >> 8));
                    result += 2 * 1;
                    ext_size += 2 * 1;


                    //コントロールレジスタの書き込み
                    EtherNetIPManager.Instance.ActWriteDataRegisterReserved(etherNetIPScanList[i].ConList[j].ControlRegister, ref binaryData, ref result, ref ext_size);


                    //ポインタステップ数(補正型)-----------------------------
                    int pointerstepbodyin = 0;

                    //分かりづらいのであまり変数は使いたくないが仕方ない･･･
                    int datasizepos_poinstep_body_in = binaryData.Count;

                    //ビットローテーションデータ
                    for (int k = 0; k < 2; k++) {
                        // The control-register call before this gets result and ext_size by ref,
                        // so whatever it appends is counted in both. This first 2-byte slot later
                        // receives the byte length of the IN block (pointerstepbodyin) once the IN
                        // devices are written.
                        binaryData.Add(255);
                        result += 1;
                        ext_size += 1 * 1;
                    }
                    //--------------------------------------------------------


                    //ポインタステップ数(元型)-------------------------------
                    int pointerstepbodyout = 0;

                    //分かりづらいのであまり変数は使いたくないが仕方ない･･･
                    int datasizepos_poinstep_body = binaryData.Count;

                    //ビットローテーションデータ
                    for (int k = 0; k < 2; k++) {
                        // The second 2-byte slot later receives the byte length of the OUT block
                        // (pointerstepbodyout).
                        binaryData.Add(255);
                        result += 1;
                        ext_size += 1 * 1;
                    }
                    //--------------------------------------------------------


                    /// IN
                    //コネクションポイント値
                    ushort conpointvalin = 0;

                    // For InputOnlyTag and ExclusiveOwnerTAG the IN connection point travels as a
                    // tag string at the end of the record, so 0 is written here; other names write
                    // ConPointValIN.
                    if (etherNetIPScanList[i].ConList[j].Name != EtherNetIP_NameType.InputOnlyTag
                        && etherNetIPScanList[i].ConList[j].Name != EtherNetIP_NameType.ExclusiveOwnerTAG)
                        conpointvalin = (ushort)etherNetIPScanList[i].ConList[j].ConPointValIN;

                    binaryData.Add((byte)(conpointvalin & 0xFF));
                    binaryData.Add((byte)((conpointvalin & 0xFF00) >> 8));
                    result += 2 * 1;
                    ext_size += 2 * 1;

                    //ポインタステップ数計算用
                    pointerstepbodyin += 2;


                    //requested RPI(要求パケットインターバル、元はms(1～10000))
                    ushort requestedrpiin = 0;

                    // RpiIN is cast to 16 bits and written little-endian; the reader puts the same
                    // two bytes back into RpiIN.
                    requestedrpiin = (ushort)etherNetIPScanList[i].ConList[j].RpiIN;

                    binaryData.Add((byte)(requestedrpiin & 0xFF));
                    binaryData.Add((byte)((requestedrpiin & 0xFF00) >> 8));
                    result += 2 * 1;
                    ext_size += 2 * 1;

                    //ポインタステップ数計算用
                    pointerstepbodyin += 2;

                    //リアルタイムフォーマット
                    byte connectiontypebit3_2 = 0;

                    // Bit 4 of the flags byte records whether DataSizeIN is odd; the reader uses
                    // it to rebuild DataSizeIN from a 2-byte-unit count.
                    byte sequencenumbering = (byte)(etherNetIPScanList[i].ConList[j].DataSizeIN % 2 != 0 ? 0x01 : 0x00);


                    //OUTプロパティ部を参考に
                    byte connecttypeIN = (byte)etherNetIPScanList[i].ConList[j].ConTypeIN;

                    // IN flags: bit 4 is the odd-size bit, bits 3 to 2 are always 0 on the IN
                    // side, and bits 1 to 0 hold ConTypeIN. Example: DataSizeIN 5 and ConTypeIN 2
                    // give 0x10 | 0x02 = 0x12.
                    byte connectionsin = 0;
                    connectionsin |= (byte)((sequencenumbering << 4) & 0x10);
                    connectionsin |= (byte)((connectiontypebit3_2 << 2) & 0x0C);
                    connectionsin |= (byte)(connecttypeIN & 0x03);

                    binaryData.Add(connectionsin);
                    result += 1;
                    ext_size += 1 * 1;

                    //ポインタステップ数計算用
                    pointerstepbodyin += 1;

                    //データサイズ
                    binaryData.Add(0);
                    // A zero byte; the 16-bit field after it is what the reader takes as the data
                    // size.
                    result += 1;
                    ext_size += 1 * 1;

                    //ポインタステップ数計算用
                    pointerstepbodyin += 1;

                    //_byteDataArraySizeOfPathIn
                    ushort _arraysizeofpathIN = 0;

                    // Sum of the Size of every IN device. The reader treats this 16-bit value as a
                    // count of 2-byte units: DataSizeIN = value * 2, minus 1 when bit 4 of the
                    // flags byte is set.
                    for (int k = 0; k < etherNetIPScanList[i].ConList[j].DeviceListIN.Count; k++) {
                        _arraysizeofpathIN += (ushort)etherNetIPScanList[i].ConList[j].DeviceListIN[k].Size;
                    }

                    binaryData.Add((byte)(_arraysizeofpathIN & 0xFF));
                    binaryData.Add((byte)((_arraysizeofpathIN & 0xFF00) >> 8));
                    result += 2 * 1;
                    ext_size += 2 * 1;

                    //ポインタステップ数計算用
                    pointerstepbodyin += 2;

                    //予約
                    for (int k = 0; k < 7; k++) {
                        // Seven reserved zeros. With the device count byte below, the fixed IN
                        // header is 2+2+1+1+2+7+1 = 16 bytes.
                        binaryData.Add(0);
                        result += 1;
                        ext_size += 1 * 1;

                        //ポインタステップ数計算用
                        pointerstepbodyin += 1;
                    }

                    //デバイスレベル数
                    byte devicelevelnumin;

                    //バイト変換
                    devicelevelnumin = (byte)etherNetIPScanList[i].ConList[j].DeviceListIN.Count;

                    // Device count as a byte; the reader runs its device reader this many times.
                    binaryData.Add(devicelevelnumin);
                    result += 1;
                    ext_size += 1 * 1;

                    //ポインタステップ数計算用
                    pointerstepbodyin += 1;

                    //デバイス
                    for (int k = 0; k < etherNetIPScanList[i].ConList[j].DeviceListIN.Count; k++) {
                        ushort numofdevice;

                        numofdevice = (ushort)etherNetIPScanList[i].ConList[j].DeviceListIN[k].Size;

                        // The manager writer receives result, ext_size and pointerstepbodyin by
                        // ref, so device bytes it appends count toward the area size, the record
                        // length and the IN block length.
                        EtherNetIPManager.Instance.ActWriteDeviceBinaryCodesForScanList(etherNetIPScanList[i].ConList[j].DeviceListIN[k].Device, numofdevice, ref binaryData, ref result, ref ext_size, ref pointerstepbodyin);
                    }


                    //ポインタステップ数を再設定(_logicalUnit.OUT cmdの一個前までのデータ量からを格納)
                    binaryData[datasizepos_poinstep_body_in] = (byte)(pointerstepbodyin & 0xFF);
                    // Writes the IN block length into the first slot, low byte first. With no IN
                    // devices it is 16, written as 0x10 0x00.
                    datasizepos_poinstep_body_in++;

                    binaryData[datasizepos_poinstep_body_in] = (byte)((pointerstepbodyin >> 8) & 0xFF);
                    datasizepos_poinstep_body_in++;
                    //--------------------------------------------


                    /// OUT
                    //コネクションポイント値
                    ushort conpointvalout = 0;

                    //InputOnly、ExclusiveOwner以外はポイント値を。InputOnly、ExclusiveOwnerはtagなのでデフォルト値0xffff
                    if (etherNetIPScanList[i].ConList[j].Name == EtherNetIP_NameType.InputOnlyTag)
                        conpointvalout = 0xFFFF;

                    // OUT connection point: InputOnlyTag writes 0xFFFF, ExclusiveOwnerTAG writes 0
                    // because neither branch sets it, and every other name writes ConPointValOUT.
                    if (etherNetIPScanList[i].ConList[j].Name != EtherNetIP_NameType.InputOnlyTag
                        && etherNetIPScanList[i].ConList[j].Name != EtherNetIP_NameType.ExclusiveOwnerTAG)
                        conpointvalout = (ushort)etherNetIPScanList[i].ConList[j].ConPointValOUT;

                    binaryData.Add((byte)(conpointvalout & 0xFF));
                    binaryData.Add((byte)((conpointvalout & 0xFF00) >> 8));
                    result += 2 * 1;
                    ext_size += 2 * 1;

                    //ポインタステップ数計算用
                    pointerstepbodyout += 2;

                    //requested RPI(要求パケットインターバル、元はms(1～10000))
                    ushort requestedrpiout = 0;

                    // RpiOUT as 16 bits, mirroring the IN side.
                    requestedrpiout = (ushort)etherNetIPScanList[i].ConList[j].RpiOUT;

                    binaryData.Add((byte)(requestedrpiout & 0xFF));
                    binaryData.Add((byte)((requestedrpiout & 0xFF00) >> 8));
                    result += 2 * 1;
                    ext_size += 2 * 1;

                    //ポインタステップ数計算用
                    pointerstepbodyout += 2;

                    //リアルタイムフォーマット
                    byte connectiontypebit3_2out = 0x01;
                    // OUT flags: bit 4 is set when DataSizeOUT is odd, and bits 3 to 2 default to
                    // 1, which the reader maps back to the heartbeat format.
                    byte sequencenumberingout = (byte)(etherNetIPScanList[i].ConList[j].DataSizeOUT % 2 != 0 ? 0x01 : 0x00);

                    // ExclusiveOwnerID and ExclusiveOwnerTAG use 2 in bits 3 to 2, or 0 when
                    // RealTimeFormatOUT is modeless. Example: ExclusiveOwnerID with a non-modeless
                    // format, DataSizeOUT 5 and ConTypeOUT 1 give 0x10 | 0x08 | 0x01 = 0x19, and
                    // the reader computes (0x19 & 0x0C) >> 2 = 2, the 32-bit header format.
                    if (etherNetIPScanList[i].ConList[j].Name == EtherNetIP_NameType.ExclusiveOwnerID
                        || etherNetIPScanList[i].ConList[j].Name == EtherNetIP_NameType.ExclusiveOwnerTAG) {

                        connectiontypebit3_2out = 0x02;
                        if (etherNetIPScanList[i].ConList[j].RealTimeFormatOUT == EtherNetIP_RealTimeFormat.RealTimeFormatModeless)
                            connectiontypebit3_2out = 0x00;
                    }

                    byte connecttypeOUT = (byte)etherNetIPScanList[i].ConList[j].ConTypeOUT;

                    byte connectionsout = 0;
                    connectionsout |= (byte)((sequencenumberingout << 4) & 0x10);

                    connectionsout |= (byte)((connectiontypebit3_2out << 2) & 0x0C);
                    connectionsout |= (byte)(connecttypeOUT & 0x03);

                    binaryData.Add(connectionsout);
                    result += 1;
                    ext_size += 1 * 1;

                    //ポインタステップ数計算用
                    pointerstepbodyout += 1;

                    //データサイズ
                    //記録する位置を記録
                    binaryData.Add(0);
                    // Zero byte, as on the IN side.
                    result += 1;
                    ext_size += 1 * 1;

                    //ポインタステップ数計算用
                    pointerstepbodyout += 1;

                    //_byteDataArraySizeOfPathOut
                    ushort _arraysizeofpathOUT = 0;

                    // OUT path size is the sum of OUT device Sizes. For InputOnlyID, InputOnlyTag
                    // and ListenOnlyID the reader reads this field but does not set DataSizeOUT
                    // from it.
                    for (int k = 0; k < etherNetIPScanList[i].ConList[j].DeviceListOUT.Count; k++) {
                        _arraysizeofpathOUT += (ushort)etherNetIPScanList[i].ConList[j].DeviceListOUT[k].Size;
                    }

                    binaryData.Add((byte)(_arraysizeofpathOUT & 0xFF));
                    binaryData.Add((byte)((_arraysizeofpathOUT & 0xFF00) >> 8));
                    result += 2 * 1;
                    ext_size += 2 * 1;

                    //ポインタステップ数計算用
                    pointerstepbodyout += 2;


                    //予約
                    for (int k = 0; k < 7; k++) {
                        // Seven reserved bytes; the OUT header is also 16 bytes including the
                        // device count below.
                        binaryData.Add(0);
                        result += 1;
                        ext_size += 1 * 1;

                        //ポインタステップ数計算用
                        pointerstepbodyout += 1;
                    }


                    //デバイスレベル数
                    byte devicelevelnumout;
                    devicelevelnumout = (byte)etherNetIPScanList[i].ConList[j].DeviceListOUT.Count;

                    binaryData.Add(devicelevelnumout);
                    result += 1;
                    ext_size += 1 * 1;

                    //ポインタステップ数計算用
                    pointerstepbodyout += 1;


                    //デバイス
                    for (int k = 0; k < etherNetIPScanList[i].ConList[j].DeviceListOUT.Count; k++) {
                        ushort numofdevice;

                        numofdevice = (ushort)etherNetIPScanList[i].ConList[j].DeviceListOUT[k].Size;

                        // Same by-ref counting as for the IN devices, with pointerstepbodyout as
                        // the block counter.
                        EtherNetIPManager.Instance.ActWriteDeviceBinaryCodesForScanList(etherNetIPScanList[i].ConList[j].DeviceListOUT[k].Device, numofdevice, ref binaryData, ref result, ref ext_size, ref pointerstepbodyout);
                    }

                    //ポインタステップ数を再設定(Size情報 cmdの一個前までのデータ量からを格納)
                    binaryData[datasizepos_poinstep_body] = (byte)(pointerstepbodyout & 0xFF);
                    // Writes the OUT block length into the second slot.
                    datasizepos_poinstep_body++;

                    binaryData[datasizepos_poinstep_body] = (byte)((pointerstepbodyout >> 8) & 0xFF);
                    datasizepos_poinstep_body++;
                    //--------------------------------------------


                    //コンフィギュレーションを使う場合はコンフィギュレーション部を出力
                    if (confignamebit10 != 0) {
                        //コンフィギュレーション部
                        int configdata_extsize = 0;

                        // Configuration block, present only when bit 10 was set. Its 2-byte length
                        // at configpos covers the schema-count field, the data and the padding,
                        // but not itself and not the 2-byte configuration ID.
                        int configpos = binaryData.Count;

                        //ビットローテーションデータ
                        for (int k = 0; k < 2; k++) {
                            binaryData.Add(255);
                            result += 1;
                            ext_size += 1 * 1;
                        }

                        //コンフィギュレーションID
                        ushort configid = 0;

                        // ConfigInstanceID as 16 bits.
                        configid = (ushort)etherNetIPScanList[i].ConList[j].ConfigInstanceID;

                        binaryData.Add((byte)(configid & 0xFF));
                        binaryData.Add((byte)((configid & 0xFF00) >> 8));
                        result += 2 * 1;
                        ext_size += 2 * 1;

                        //スキーマの格納バイト数
                        ushort numofschema = 0;

                        // Number of configuration bytes as 16 bits; this field's two bytes start
                        // the configdata_extsize count.
                        numofschema = (ushort)etherNetIPScanList[i].ConList[j].ConfigDataArr.Count;

                        binaryData.Add((byte)(numofschema & 0xFF));
                        binaryData.Add((byte)((numofschema & 0xFF00) >> 8));
                        result += 2 * 1;
                        ext_size += 2 * 1;

                        configdata_extsize += 2;

                        //スキーマの格納バイトの格納
                        for (int k = 0; k < etherNetIPScanList[i].ConList[j].ConfigDataArr.Count; k++) {
                            // Each configuration byte is copied as is.
                            binaryData.Add(etherNetIPScanList[i].ConList[j].ConfigDataArr[k]);
                            result += 1;
                            ext_size += 1;
                            configdata_extsize++;
                        }

                        int padding = 0;
                        // Padding rounds 2 + data length up to a multiple of 4. Example: 5 data
                        // bytes give 7, remainder 3, so one pad byte and a stored length of 8. The
                        // reader computes the same padding from (2 + confsize) % 4.
                        int modul = (configdata_extsize % 4);
                        //4バイトの区切りの終わりを考慮して、Configuration Data部をパディング
                        if (modul != 0) {
                            padding = (4 - modul);
                        }

                        for (int k = 0; k < padding; k++) {
                            binaryData.Add(0);
                            result += 1;
                            ext_size += 1;
                            configdata_extsize++;
                        }

                        // Writes the block length low byte first.
                        binaryData[configpos] = (byte)(configdata_extsize & 0xFF);
                        configpos++;

                        binaryData[configpos] = (byte)((configdata_extsize >> 8) & 0xFF);
                        configpos++;

                        //コンフィギュレーション部ここまで
                    }


                    //ユーザ入力のタグ部
                    if (etherNetIPScanList[i].ConList[j].Name == EtherNetIP_NameType.InputOnlyTag
                        || etherNetIPScanList[i].ConList[j].Name == EtherNetIP_NameType.ExclusiveOwnerTAG) {

                        // First tag section. For InputOnlyTag and ExclusiveOwnerTAG it holds
                        // ConPointStrIN as UTF-8 with a terminating 0, padded to a multiple of 4,
                        // behind a 4-byte header whose first byte is the padded length.
                        byte tagdatanum = 0;
                        byte[] tagdata = null;
                        int differ = 0;

                        tagdata = Encoding.UTF8.GetBytes(etherNetIPScanList[i].ConList[j].ConPointStrIN);
                        tagdatanum = (byte)tagdata.Count();
                        // The array grows by one byte for the terminating zero, and tagdatanum is
                        // taken again as the new length. Example: "Tag1" is 4 bytes and becomes 5;
                        // the remainder is 1, so differ is 3, the header byte is 8, and 12 bytes
                        // are written in all.
                        Array.Resize(ref tagdata, tagdatanum + 1);
                        tagdata[tagdatanum] = 0;
                        tagdatanum = (byte)tagdata.Count();

                        // differ is the number of zero bytes needed to reach the next multiple of
                        // 4.
                        int modul = (tagdatanum % 4);
                        if (modul != 0) {
                            differ = (4 - modul);
                        }

                        //書き込み
                        binaryData.Add((byte)(tagdatanum + differ));
                        // After the length byte (tagdatanum + differ), the second header byte is 0
                        // in this section and 1 in the second section; the reader reads and
                        // discards it in both.
                        result += 1;
                        ext_size += 1 * 1;

                        binaryData.Add(0);
                        result += 1;
                        ext_size += 1 * 1;

                        for (int k = 0; k < 2; k++) {
                            binaryData.Add(0);
                            result += 1;
                            ext_size += 1 * 1;
                        }

                        // The tag bytes including the terminator, then differ zero bytes.
                        for (int k = 0; k < tagdatanum; k++) {
                            binaryData.Add(tagdata[k]);
                            result += 1;
                            ext_size += 1 * 1;
                        }

                        for (int k = 0; k < differ; k++) {
                            binaryData.Add(0);
                            result += 1;
                            ext_size += 1 * 1;
                        }
                    }
                    else {
                        // Every other connection name gets a 4-byte header with length 0, so the
                        // reader reads no tag bytes for it.
                        byte tagdatanum = 0;

                        binaryData.Add(tagdatanum);
                        result += 1;
                        ext_size += 1 * 1;

                        binaryData.Add(0);
                        result += 1;
                        ext_size += 1 * 1;

                        for (int k = 0; k < 2; k++) {
                            binaryData.Add(0);
                            result += 1;
                            ext_size += 1 * 1;
                        }
                    }


                    //ユーザ入力のタグ部
                    if (etherNetIPScanList[i].ConList[j].Name == EtherNetIP_NameType.ExclusiveOwnerTAG) {

                        // Second tag section, filled only for ExclusiveOwnerTAG, from
                        // ConPointStrOUT with the same terminator and padding rule as the first.
                        byte tagdatanum = 0;
                        byte[] tagdata = null;
                        int differ = 0;

                        tagdata = Encoding.UTF8.GetBytes(etherNetIPScanList[i].ConList[j].ConPointStrOUT);
                        tagdatanum = (byte)tagdata.Count();
                        Array.Resize(ref tagdata, tagdatanum + 1);
                        tagdata[tagdatanum] = 0;
                        tagdatanum = (byte)tagdata.Count();

                        int modul = (tagdatanum % 4);
                        if (modul != 0) {
                            differ = (4 - modul);
                        }

                        //書き込み
                        binaryData.Add((byte)(tagdatanum + differ));
                        result += 1;
                        ext_size += 1 * 1;

                        // The second header byte is 1 in this section.
                        binaryData.Add(1);
                        result += 1;
                        ext_size += 1 * 1;

                        for (int k = 0; k < 2; k++) {
                            binaryData.Add(0);
                            result += 1;
                            ext_size += 1 * 1;
                        }

                        for (int k = 0; k < tagdatanum; k++) {
                            binaryData.Add(tagdata[k]);
                            result += 1;
                            ext_size += 1 * 1;
                        }

                        for (int k = 0; k < differ; k++) {
                            binaryData.Add(0);
                            result += 1;
                            ext_size += 1 * 1;
                        }
                    }
                    else {
                        // A length-0 header for every other name, again with 1 as its second byte.
                        byte tagdatanum = 0;

                        binaryData.Add(tagdatanum);
                        result += 1;
                        ext_size += 1 * 1;

                        binaryData.Add(1);
                        result += 1;
                        ext_size += 1 * 1;

                        for (int k = 0; k < 2; k++) {
                            binaryData.Add(0);
                            result += 1;
                            ext_size += 1 * 1;
                        }
                    }


                    //extsizeを再設定
                    //extsize [2bytes]
                    binaryData[bodybodypos] = (byte)(ext_size & 0xFF);
                    // Writes the record length. ext_size counts every byte after the 2-byte slot,
                    // so the full record is ext_size + 2 bytes; result already includes both.
                    bodybodypos++;

                    binaryData[bodybodypos] = (byte)((ext_size >> 8) & 0xFF);
                    bodybodypos++;
                }
            }

            //sizeを再設定
            //size_pos [4bytes]
            binaryData[size_pos] = (byte)(result & 0xFF);
            // Stores the area byte count, without the size field, in the 4-byte slot; the return
            // adds those 4 bytes back.
            size_pos++;

            binaryData[size_pos] = (byte)((result >> 8) & 0xFF);
            size_pos++;

            binaryData[size_pos] = (byte)((result >> 16) & 0xFF);
            size_pos++;

            binaryData[size_pos] = (byte)((result >> 24) & 0xFF);

            //各設定部の大きさに4バイト分を加算して返す
            return result + 4;
        }

        /// <summary>
        /// コネクションポイントリスト部バイナリコード生成
        /// </summary>
        /// <param name="binaryData">バイナリコード(記録するべき位置から跳んで処理を行うので、配列にする)</param>
        private uint GenerateBinaryConnectionpointlistarea(ref List<byte> binaryData) {

            // Same pattern as the other two writers: result counts bytes after the 4-byte size
            // field, and size fields start as 0xFF and are overwritten later.
            uint result = 0;
            int size_pos = binaryData.Count;

            //ビットローテーションデータ
            for (int j = 0; j < 4; j++) {
                binaryData.Add(255);
            }

            //リストの数
            ushort listnum = (ushort)etherNetIPConnectionPointList.Count();
            // Entry count as 16 bits; two zero bytes follow.
            binaryData.Add((byte)(listnum & 0xFF));
            binaryData.Add((byte)((listnum & 0xFF00) >> 8));
            result += 2 * 1;

            //IOデータサイズを4バイト境界にする
            for (int j = 0; j < 2; j++) {
                binaryData.Add(0);
                result += 1;
            }

            // One record per connection point. Each opens with a 2-byte length (numbyte) that
            // counts every byte after itself; the two bytes at datasizepos are counted in result
            // only.
            for (int i = 0; i < etherNetIPConnectionPointList.Count(); i++) {
                ushort numbyte = 0;

                int datasizepos = binaryData.Count;

                //ビットローテーションデータ
                for (int j = 0; j < 2; j++) {
                    binaryData.Add(255);
                    result += 1;
                }

                //byte数
                for (int j = 0; j < 2; j++) {
                    // Two zeros, the first bytes counted in numbyte.
                    binaryData.Add(0);
                    result += 1;
                    numbyte++;
                }

                //値
                ushort numvalue = (ushort)etherNetIPConnectionPointList[i].InstanceNumber;

                // InstanceNumber as 16 bits; the reader turns a stored 0 into 100.
                binaryData.Add((byte)(numvalue & 0xFF));
                binaryData.Add((byte)((numvalue & 0xFF00) >> 8));
                result += 2;
                numbyte += 2;

                //TagName使用
                for (int j = 0; j < 2; j++) {
                    binaryData.Add(0);
                    result += 1;
                    numbyte += 1;
                }

                // Type byte: bit 2 is set when TagNameUse is true, and bit 0 when Type is nonzero.
                // The reader takes Type back as the low two bits, so any nonzero Type reads back
                // as 1; for example, Type 2 is stored as 0x01.
                byte _Type = 0;
                if (etherNetIPConnectionPointList[i].TagNameUse)
                    _Type |= 0x04;

                if (etherNetIPConnectionPointList[i].Type != 0)
                    _Type |= 0x01;

                binaryData.Add(_Type);
                result += 1;
                numbyte += 1;

                //予約
                binaryData.Add(0);
                // Reserved byte. With the 2-byte path size, seven reserved bytes and the device
                // count, the fixed part of the record is 2+2+2+1+1+2+7+1 = 18 bytes.
                result += 1;
                numbyte += 1;

                ushort sizeofpath = 0;

                //_byteDataArraySizeOfPath
                for (int k = 0; k < etherNetIPConnectionPointList[i].DeviceList.Count; k++) {
                    // Path size is the sum of device Sizes; the reader reads and discards it.
                    sizeofpath += (ushort)etherNetIPConnectionPointList[i].DeviceList[k].Size;
                }

                //SizeOfPath
                binaryData.Add((byte)(sizeofpath & 0xFF));
                binaryData.Add((byte)((sizeofpath & 0xFF00) >> 8));
                result += 2;
                numbyte += 2;

                //予約
                for (int j = 0; j < 7; j++) {
                    binaryData.Add(0);
                    result += 1;
                    numbyte += 1;
                }

                //デバイスレベル数
                byte devicelevelnum = 0;
                devicelevelnum = (byte)etherNetIPConnectionPointList[i].DeviceList.Count;

                //記録をするように
                binaryData.Add(devicelevelnum);
                result += 1;
                numbyte += 1;

                // Loops on the byte count just written, so it covers the whole DeviceList only
                // when the list holds at most 255 entries.
                for (int k = 0; k < devicelevelnum; k++) {
                    ushort numofdevice = 0;
                    numofdevice = (ushort)etherNetIPConnectionPointList[i].DeviceList[k].Size;

                    // The manager call gets result and numbyte by ref, so the device bytes count
                    // toward the area and the record length.
                    EtherNetIPManager.Instance.ActWriteDeviceBinaryCodesForScanPoint(etherNetIPConnectionPointList[i].DeviceList[k].Device, numofdevice, ref binaryData, ref result, ref numbyte);
                }

                //TagName格納
                byte tagdatanum = 0;
                byte[] tagdata = null;
                int differ = 0;

                // With TagNameUse the name is stored like the scan-list tags: UTF-8 bytes plus a
                // terminating 0, padded to a multiple of 4, after a 4-byte header whose first byte
                // is the padded length and whose other three are 0.
                if (etherNetIPConnectionPointList[i].TagNameUse) {
                    tagdata = Encoding.UTF8.GetBytes(etherNetIPConnectionPointList[i].TagName);
                    tagdatanum = (byte)tagdata.Count();
                    Array.Resize(ref tagdata, tagdatanum + 1);
                    tagdata[tagdatanum] = 0;
                    tagdatanum = (byte)tagdata.Count();

                    int modul = (tagdatanum % 4);
                    if (modul != 0) {
                        differ = (4 - modul);
                    }

                    //書き込み
                    binaryData.Add((byte)(tagdatanum + differ));
                    result += 1;
                    numbyte += 1;

                    for (int k = 0; k < 3; k++) {
                        binaryData.Add(0);
                        result += 1;
                        numbyte += 1;
                    }

                    for (int k = 0; k < tagdatanum; k++) {
                        binaryData.Add(tagdata[k]);
                        result += 1;
                        numbyte += 1;
                    }

                    for (int k = 0; k < differ; k++) {
                        binaryData.Add(0);
                        result += 1;
                        numbyte += 1;
                    }
                }
                else {
                    // Without a tag name a 4-byte zero header is written; the reader skips four
                    // bytes in that case.
                    for (int k = 0; k < 4; k++) {
                        binaryData.Add(0);
                        result += 1;
                        numbyte += 1;
                    }

                }


                // Writes the record length (numbyte) low byte first. Example: no devices and no
                // tag give 18 + 4 = 22.
                binaryData[datasizepos] = (byte)(numbyte & 0xFF);
                datasizepos++;

                binaryData[datasizepos] = (byte)((numbyte >> 8) & 0xFF);
                datasizepos++;
            }

            //pos
            //binaryDataの位置、size
            binaryData[size_pos] = (byte)(result & 0xFF);
            // Area size written the same way as in the other two writers.
            size_pos++;

            binaryData[size_pos] = (byte)((result >> 8) & 0xFF);
            size_pos++;

            binaryData[size_pos] = (byte)((result >> 16) & 0xFF);
            size_pos++;

            binaryData[size_pos] = (byte)((result >> 24) & 0xFF);

            //各設定部の大きさに4バイト分を加算して返す
            return result + 4;
        }

        /// <summary>
        /// ImportExportFileManagerDialog、ImportExportFileManagerのため
        /// プロジェクトにない、バイナリとして展開されるData
        /// </summary>
        public List<byte> EtherNetIPDataTableCommentBinaryData {
            // Behaves like EtherNetIPDataTableBinaryData: the same list object, cleared and
            // rebuilt by each GenerateCommentBinaryCodes call.
            get { return this.binaryDataComment; }
        }

        /// <summary>
        /// バイナリコードの生成
        /// </summary>
        public void GenerateCommentBinaryCodes(bool isStoreEDSFiles) {
            // The stream and EDSFilesSize are both reset, so they describe only the current call.
            binaryDataComment.Clear();

            EDSFilesSize = 0;

            /// シスムチェックROのエンディアンをに合わせるためbyte
            /// NodeName
            binaryDataComment.Add(EtherNETIPComments);

            // After the marker byte 22 comes the node section: the count as one byte, then for
            // each scan target its TargetID, the UTF-8 length of NodeName as one byte, and the
            // name bytes.
            byte NodeLen = (byte)etherNetIPScanList.Count;
            binaryDataComment.Add(NodeLen);
            for (int i = 0; i < etherNetIPScanList.Count; i++) {
                //ターゲット番号
                byte number = etherNetIPScanList[i].TargetID;
                binaryDataComment.Add(number);

                byte length = 0;
                byte[] _byte = null;
                //自局ノードスキャン名
                _byte = Encoding.UTF8.GetBytes(etherNetIPScanList[i].NodeName);

                // Exactly as many bytes as the one-byte length states are copied, so the stored
                // name and its length agree for the reader.
                length = (byte)_byte.Count();
                binaryDataComment.Add(length);
                for (int k = 0; k < length; k++) {
                    binaryDataComment.Add(_byte[k]);
                }
            }

            // Second section: the target count again, now as a 16-bit value, then one entry per
            // target.
            ushort ConListLen = 0;
            ConListLen = (ushort)(etherNetIPScanList.Count);
            binaryDataComment.Add((byte)(ConListLen & 0xFF));
            binaryDataComment.Add((byte)((ConListLen & 0xFF00) >> 8));

            //ターゲットノード毎にコネクション名を保持出来るように変更
            for (int i = 0; i < etherNetIPScanList.Count; i++) {
                //予約
                byte comlevel = 1;
                // Each entry starts with a level byte of 1. The reader parses an entry only when
                // this byte is 1, and otherwise skips the number of bytes its size field gives.
                binaryDataComment.Add(comlevel);

                //size借りder
                int CommentsizePosition = binaryDataComment.Count;
                // _temp_size counts the entry bytes after the size field: target number,
                // connection count, name indices, EDS name length and name, and the 4-byte EDS
                // length plus any data. The field is inserted afterwards with InsertRange at
                // CommentsizePosition, right behind the level byte, so no slot is written first.
                // Example: 2 connections and no EDS name give 1 + 2 + 4 + 1 + 4 = 12, inserted as
                // 0x0C 0x00.
                ushort _temp_size = 0;

                //Target番号
                byte _Target_No = etherNetIPScanList[i].TargetID;
                binaryDataComment.Add(_Target_No);
                _temp_size++;

                //TargetのCon数
                ushort _target_con_size = (ushort)etherNetIPScanList[i].ConList.Count;
                binaryDataComment.Add((byte)(_target_con_size & 0xFF));
                binaryDataComment.Add((byte)((_target_con_size & 0xFF00) >> 8));
                _temp_size += 2;

                // One 16-bit ConnectNameIndex per connection, in ConList order; the reader assigns
                // them back by position.
                for (int j = 0; j < _target_con_size; j++) {
                    //コネクション名インデックス
                    ushort temp = etherNetIPScanList[i].ConList[j].ConnectNameIndex;
                    binaryDataComment.Add((byte)(temp & 0xFF));
                    binaryDataComment.Add((byte)((temp & 0xFF00) >> 8));
                    _temp_size += 2;
                }

                byte _eds_len = 0;
                byte[] _eds_name = null;
                //自局ノードスキャン名
                if (!string.IsNullOrEmpty(etherNetIPScanList[i].EDSFileName)) {
                    // With an EDS file name, its UTF-8 bytes follow a one-byte length, and then
                    // come a 4-byte length and the gzip-compressed file content, or a zero length.
                    _eds_name = Encoding.UTF8.GetBytes(etherNetIPScanList[i].EDSFileName);

                    _eds_len = (byte)(_eds_name.Count());
                    binaryDataComment.Add(_eds_len);
                    _temp_size++;

                    for (int k = 0; k < _eds_len; k++) {
                        binaryDataComment.Add(_eds_name[k]);
                    }
                    _temp_size += (ushort)(_eds_name.Count());

                    // The temporary folder path is joined directly with "EDS" and resolved by
                    // GetEDSFilePath, which gives null for a name that leads outside that folder.
                    // A null path or a missing file both end in a zero length.
                    string path = EtherNetIPManager.Instance.FuncProjectTemporaryFolderPath();
                    path = GetEDSFilePath(path + "EDS", etherNetIPScanList[i].EDSFileName);
                    if (path != null && System.IO.File.Exists(path)) {

                        // The whole file is read into memory and compressed before its size is
                        // known.
                        byte[] edsBin = Compress(System.IO.File.ReadAllBytes(path));
                        // EDSFilesSize adds up the compressed sizes even when isStoreEDSFiles is
                        // false, so it reports what storing the files would add in both modes.
                        this.EDSFilesSize += edsBin.Length;
                        // When storing, a 4-byte length in machine byte order comes before the
                        // compressed bytes, and both count toward _temp_size.
                        if (isStoreEDSFiles) {
                            binaryDataComment.AddRange(BitConverter.GetBytes((uint)(edsBin.Length)));
                            _temp_size += 4;

                            binaryDataComment.AddRange(edsBin);
                            _temp_size += (ushort)(edsBin.Length);
                        }
                        else {
                            // When not storing, only a zero length is written; the reader then
                            // writes no file.
                            binaryDataComment.AddRange(BitConverter.GetBytes(0));
                            _temp_size += 4;
                        }
                    }
                    else {
                        // A path outside the EDS folder or a missing file also gives a zero
                        // length.
                        binaryDataComment.AddRange(BitConverter.GetBytes(0));
                        _temp_size += 4;
                    }
                }
                else {
                    // Without an EDS name the entry ends with a zero name length and a zero data
                    // length, five bytes in all.
                    binaryDataComment.Add(_eds_len);
                    _temp_size++;

                    binaryDataComment.AddRange(BitConverter.GetBytes(0));
                    _temp_size += 4;
                }

                //_temp_sizeを再設定
                //CommentsizePosition [2bytes]
                binaryDataComment.InsertRange(CommentsizePosition, BitConverter.GetBytes(_temp_size));
            }
        }

        /// <summary>
        /// Resolves fileName inside edsFolder and returns the full path only when it stays under
        /// that folder, otherwise null. Example: "a.eds" gives the path inside the EDS folder,
        /// while "..\a.eds" resolves next to the folder and gives null.
        /// </summary>
        private static string GetEDSFilePath(string edsFolder, string fileName) {
            // A relative edsFolder is resolved against the current directory by GetFullPath.
            string baseFull = System.IO.Path.GetFullPath(edsFolder);
            // The trailing separator makes the prefix test match whole folder names, so a sibling
            // folder such as "EDS2" does not count as being under "EDS".
            if (!baseFull.EndsWith(System.IO.Path.DirectorySeparatorChar.ToString())) {
                baseFull += System.IO.Path.DirectorySeparatorChar;
            }
            // Path.Combine returns fileName alone when it is rooted, and GetFullPath removes "."
            // and ".." segments, so both cases reach the prefix test below already resolved.
            string full = System.IO.Path.GetFullPath(System.IO.Path.Combine(baseFull, fileName));
            // The prefix comparison ignores case.
            return full.StartsWith(baseFull, StringComparison.OrdinalIgnoreCase) ? full : null;
        }

        /// <summary>
        /// Gzip-compresses a byte array entirely in memory.
        /// </summary>
        static byte[] Compress(byte[] data) {
            using (MemoryStream compressedMemStr = new MemoryStream()) {
                // The GZipStream is disposed before ToArray, which writes its final block into
                // compressedMemStr; reading the array inside the compressor's using block would
                // give incomplete data.
                using (GZipStream compressor = new GZipStream(compressedMemStr, CompressionMode.Compress)) {
                    using (MemoryStream inputMemoryStream = new MemoryStream(data)) {
                        inputMemoryStream.CopyTo(compressor);
                    }
                }
                // MemoryStream.ToArray still works after the gzip stream has closed the memory
                // stream, so the buffer can be read here.
                return compressedMemStr.ToArray();
            }
        }

        /// <summary>
        /// Inverse of Compress; ReadCommentFromBinaryCodes uses it on EDS data from the comment
        /// stream.
        /// </summary>
        static byte[] Decompress(byte[] data) {
            using (MemoryStream compressedMemStr = new MemoryStream(data)) {
                using (GZipStream compressor = new GZipStream(compressedMemStr, CompressionMode.Decompress)) {
                    using (MemoryStream outputMemoryStream = new MemoryStream()) {
                        // Decompresses the whole input into memory before returning it.
                        compressor.CopyTo(outputMemoryStream);
                        return outputMemoryStream.ToArray();
                    }
                }
            }
        }

        /// <summary>
        /// バイナリコードからの読み込み(データファイルから呼ばれる)
        /// </summary>
        /// <param name="codes">バイナリコード</param>
        public void ReadFromBinaryCodes(byte[] codes) {
            // Clears the table first, so parsed entries land in empty lists. The BinaryReader
            // overload depends on this, because it addresses newly added items by index.
            this.ClearAllEtherNetIPDataTable();

            // Disposing the reader also disposes the MemoryStream wrapped around codes.
            using (BinaryReader reader = new BinaryReader(new MemoryStream(codes))) {
                this.ReadFromBinaryCodes(reader);
            }
        }

        /// <summary>
        /// コメント情報読み込み
        /// </summary>
        /// <param name="codes">バイナリコード</param>
        /// <param name="CommentVer">コメントバージョン</param>
        /// <returns>読み込みサイズ</returns>
        public int ReadCommentFromBinaryCodes(byte[] codes, int CommentVer) {
            int ret = 0;
            // Returns the byte count that the stream overload reports it consumed.
            using (BinaryReader reader = new BinaryReader(new MemoryStream(codes))) {
                ret = this.ReadCommentFromBinaryCodes(reader, CommentVer);
            }
            return ret;
        }

        /// <summary>
        /// バイナリコードからの読み込み(データファイルから呼ばれる)
        /// </summary>
        /// <param name="reader">バイナリ読み込み</param>
        public void ReadFromBinaryCodes(BinaryReader reader) {
            /// ヘッダエリア
            //データ数S/W (2Byte)
            reader.ReadUInt16();

            // Together with the UInt16 before it, the header reads take 2+4+2+4+4+4 bytes plus 16
            // skipped bytes, 36 in all, the same as HEADER_RANGE_SIZE; every value is discarded.
            reader.ReadUInt32();

            //エリアブロック数(2Byte)
            reader.ReadUInt16();

            //全体サイズ (4Byte)
            reader.ReadUInt32();

            //ビットローテーション情報(4Byte)
            reader.ReadUInt32();

            //オーバーラン情報 (4Byte)
            reader.ReadUInt32();

            //ヘッダ部で無視する部分
            for (int i = 0; i < 16; i++) {
                // The 16 reserved header bytes.
                reader.ReadByte();
            }

            /// スキャナ設定部
            //ビットローテーション情報(4byte無視)
            reader.ReadUInt32();

            //リフレッシュ上限値
            this.etherNetIPDataBase.RefleshUpperLimit = reader.ReadUInt16();

            //(2byte無視)
            for (int i = 0; i < 2; i++) {
                // Skips the two zero bytes after the refresh limit; the area's 4-byte size field
                // and the limit were read just above.
                reader.ReadByte();
            }

            //オートコネクト許可
            this.etherNetIPDataBase.AutoConnect = reader.ReadUInt16();

            //(6byte無視)
            for (int i = 0; i < 2; i++) {
                // Six bytes are skipped before the next 32-bit reads: the reserved pair, the
                // alignment pair and two single bytes.
                reader.ReadByte();
            }

            for (int i = 0; i < 2; i++) {
                reader.ReadByte();
            }

            reader.ReadByte();
            reader.ReadByte();

            //復旧時のIPアドレス拡張フラグ
            reader.ReadUInt32();

            //マルチキャストIPアドレスをint型で格納
            reader.ReadUInt32();

            //摘要外のIPアドレスを文字列で格納する先頭アドレスのオフセット。(OFFSET(;P))
            for (int i = 0; i < 4; i++) {
                // With the reads around it, the scanner part consumes 32 bytes from its size field
                // on: the 28 bytes written by GenerateBinaryCodesScannersettingarea plus the
                // scan-list area's own 4-byte size field. That is why the scan-list count is read
                // next with no size field skipped.
                reader.ReadByte();
            }

            //エフェメラルポート
            reader.ReadUInt32();

            /// スキャンリスト部
            //スキャンリストの数
            ushort t_listnum = reader.ReadUInt16();

            //(2byte無視)
            for (int i = 0; i < 2; i++) {
                reader.ReadByte();
            }

            // Reads one fixed 20-byte entry per target and appends a new EtherNetIPScan, so list
            // positions match the writer's order.
            for (int i = 0; i < t_listnum; i++) {
                EtherNetIPScan tmpclass = new EtherNetIPScan();

                //disableビットとかんばん方式を使わない場合は0にしている
                reader.ReadByte();

                //ターゲットID
                tmpclass.TargetID = reader.ReadByte();

                //かんばん方式を最近は使わないので、外から見えそうで怖い･･･ではごみはそのまま読み込むようにする
                for (int j = 0; j < 2; j++) {
                    reader.ReadByte();
                }

                /// IPアドレス
                //まずは文字列でIPアドレスを取り出し、文字列を直接操作
                byte ip_1 = reader.ReadByte();
                byte ip_2 = reader.ReadByte();
                byte ip_3 = reader.ReadByte();
                byte ip_4 = reader.ReadByte();

                // The four octets are rebuilt into dotted text.
                tmpclass.IpAddress = string.Format("{0}.{1}.{2}.{3}", ip_1, ip_2, ip_3, ip_4);

                /// セカンダリアドレス
                //念のために予約
                reader.ReadByte();
                reader.ReadByte();
                reader.ReadByte();

                /// CC-Link IE Field Networkとの互換性確認チェック
                //互換性確認チェック
                tmpclass.CompatibleCheck = (EtherNetIP_CompatibilityCheck)reader.ReadByte();
                /// エレクトキー設定
                //ベンダーID
                tmpclass.EleckeyVendorID = reader.ReadUInt16();

                //デバイスタイプ
                tmpclass.EleckeyDeviceType = reader.ReadUInt16();

                //製品コード
                tmpclass.EleckeyProductCode = reader.ReadUInt16();

                //メジャーリビジョン
                tmpclass.EleckeyMajorRevision = reader.ReadByte();

                //マイナーリビジョン
                tmpclass.EleckeyMinorRevision = reader.ReadByte();

                //リストのインスタンスを追加して終了
                this.etherNetIPScanList.Add(tmpclass);
            }

            //ネットワークスキャンパラメータエリアの参加ノード数(4Byte)
            ushort conlistnum = reader.ReadUInt16();

            //(2byte無視)
            for (int i = 0; i < 2; i++) {
                // After the connection total and two reserved bytes, the connection records
                // follow.
                reader.ReadByte();
            }

            // conlistnum is the total over all targets. Each record carries its target's list
            // index, and records are appended to that target's ConList in stream order.
            for (int i = 0; i < conlistnum; i++) {
                EtherNetIPConnection tmppoint = new EtherNetIPConnection();

                //byte無視
                reader.ReadUInt16();

                //ターゲットのNoをここで取っておく
                ushort targetid = reader.ReadUInt16();

                //コネクション名
                ushort connectionname = reader.ReadUInt16();

                // Bits 15 to 12 of the name word give Name.
                ushort connectioname15_12 = (ushort)(connectionname >> 12);

                tmppoint.Name = (EtherNetIP_NameType)connectioname15_12;


                //ターゲットのUse
                ushort targetname = (ushort)((connectionname & 0x0800) >> 11);

                // Bit 11 overwrites UseTarget on the target for each of its records. targetid is
                // used as a list index, so a value not below the scan-list count throws
                // ArgumentOutOfRangeException.
                etherNetIPScanList[targetid].UseTarget = targetname;


                //コンフィギュレーション
                tmppoint.UseConfigration = true;
                // Bit 10 set means a configuration block follows the OUT block.
                if ((ushort)((connectionname & 0x0400) >> 10) == 0)
                    tmppoint.UseConfigration = false;

                //トリガ
                tmppoint.Trigger = (connectionname & 0x0030) >> 4;

                //通信タイムアウト
                tmppoint.Timeout = (connectionname & 0x000F);


                //COS 抑止時間[ms](0～64999)
                tmppoint.COSInhibitTime = reader.ReadUInt16();


                //格納
                etherNetIPScanList[targetid].ConList.Add(tmppoint);
                // tmppoint and the entry at conlistpos are the same object, so fields set through
                // either reference end up on the stored connection.
                int conlistpos = etherNetIPScanList[targetid].ConList.Count() - 1;

                //コントロールレジスタ
                tmppoint.ControlRegister = EtherNetIPManager.Instance.ActReadDataRegisterReserved(reader);

                //ポインタステップ数(byte無視)
                reader.ReadUInt16();


                //ポインタステップ数(元型)-------------------------------
                //byte無視
                reader.ReadUInt16();

                /// IN
                //コネクションポイント値
                //InputOnly、ExclusiveOwnerなどの場合のみIDじゃなくてタグなので受け取る値が違う
                if (tmppoint.Name == EtherNetIP_NameType.InputOnlyTag
                    || tmppoint.Name == EtherNetIP_NameType.ExclusiveOwnerTAG) {
                    //byte無視
                    reader.ReadUInt16();
                }
                else
                    etherNetIPScanList[targetid].ConList[conlistpos].ConPointValIN = reader.ReadUInt16();

                //requested RPI(ms)
                etherNetIPScanList[targetid].ConList[conlistpos].RpiIN = reader.ReadUInt16();


                //リアルタイムフォーマット
                byte realTF_1 = reader.ReadByte();

                // Only bits 1 to 0 are kept for ConTypeIN; bit 4 is used below for the size.
                byte _connectiontypebit1_0 = (byte)(realTF_1 & 0x03);

                etherNetIPScanList[targetid].ConList[conlistpos].ConTypeIN = _connectiontypebit1_0;

                //byte無視
                reader.ReadByte();

                //データサイズ長
                ushort datasize = reader.ReadUInt16();

                //最上位ビットだけreadで取得済みなのでマスクして判断
                bool puddingbit = ((realTF_1 & 0x10) != 0);

                // datasize is the 16-bit path-size field. Example: a stored 3 with bit 4 set gives
                // 3 * 2 - 1 = 5; with bit 4 clear it gives 6.
                etherNetIPScanList[targetid].ConList[conlistpos].DataSizeIN = ((int)datasize * 2) - (puddingbit ? 1 : 0);

                //予約(byte無視)
                for (int j = 0; j < 7; j++) {
                    reader.ReadByte();
                }

                //デバイスレベル数
                int numDev = reader.ReadByte();

                // Each device is rebuilt from the stream by the manager reader, which is handed
                // this reader and so reads the device bytes from its current position.
                for (int j = 0; j < numDev; j++) {
                    EtherNetIPDevice tmpdevice = new EtherNetIPDevice();

                    string device = String.Empty;
                    int numofdevice = 0;

                    //Deviceが入っているので、次とバイト変換 ここだけ使用しているのはint型で保有されているから
                    byte offset = 0;

                    EtherNetIPManager.Instance.FuncReadDeviceAddressBinaryCodes(reader, out device, out numofdevice, out offset);
                    tmpdevice.Device = device;
                    tmpdevice.Size = numofdevice;

                    //リストに追加
                    etherNetIPScanList[targetid].ConList[conlistpos].DeviceListIN.Add(tmpdevice);
                }
                //-------------------------------------------------------

                /// OUT
                //コネクションポイント値
                //InputOnly、ExclusiveOwnerなどの場合のみIDじゃなくてタグなので受け取る値が違う
                if (tmppoint.Name == EtherNetIP_NameType.InputOnlyTag
                    || tmppoint.Name == EtherNetIP_NameType.ExclusiveOwnerTAG) {
                    //byte無視
                    reader.ReadUInt16();
                }
                else
                    etherNetIPScanList[targetid].ConList[conlistpos].ConPointValOUT = reader.ReadUInt16();

                //requested RPI(ms)
                etherNetIPScanList[targetid].ConList[conlistpos].RpiOUT = reader.ReadUInt16();


                //リアルタイムフォーマット
                byte realTF_2 = reader.ReadByte();

                // Bits 3 to 2: 1 becomes heartbeat, 2 becomes 32-bit header, and anything else
                // becomes modeless. The writer emits 1 for every name other than ExclusiveOwnerID
                // and ExclusiveOwnerTAG.
                byte realf = (byte)((realTF_2 & 0x0C) >> 2);

                if (realf == 1) {
                    etherNetIPScanList[targetid].ConList[conlistpos].RealTimeFormatOUT = EtherNetIP_RealTimeFormat.RealTimeFormatHeartbeat;
                }
                else if (realf == 2) {
                    etherNetIPScanList[targetid].ConList[conlistpos].RealTimeFormatOUT = EtherNetIP_RealTimeFormat.RealTimeFormat32bitHeader;
                }
                else {
                    etherNetIPScanList[targetid].ConList[conlistpos].RealTimeFormatOUT = EtherNetIP_RealTimeFormat.RealTimeFormatModeless;
                }

                byte _connectiontypebit1_0out = (byte)(realTF_2 & 0x03);
                etherNetIPScanList[targetid].ConList[conlistpos].ConTypeOUT = _connectiontypebit1_0out;

                //byte無視
                reader.ReadByte();

                //InOnlyはデータサイズなし
                if (tmppoint.Name == EtherNetIP_NameType.InputOnlyID
                    || tmppoint.Name == EtherNetIP_NameType.InputOnlyTag
                    || tmppoint.Name == EtherNetIP_NameType.ListenOnlyID) {
                    // These names carry no OUT data size; the field is read and discarded, and
                    // DataSizeOUT keeps whatever the new EtherNetIPConnection holds.
                    reader.ReadUInt16();
                }
                else {
                    //データサイズ長
                    ushort datasize2 = reader.ReadUInt16();

                    //最上位ビットだけreadで取得済みなのでマスクして判断
                    bool puddingbit2 = ((realTF_2 & 0x10) != 0);

                    // Same rebuild as DataSizeIN, using bit 4 of the OUT flags byte.
                    etherNetIPScanList[targetid].ConList[conlistpos].DataSizeOUT = ((int)datasize2 * 2) - (puddingbit2 ? 1 : 0);
                }

                //予約(byte無視)
                for (int j = 0; j < 7; j++) {
                    reader.ReadByte();
                }

                //デバイスレベル数
                int numDev2 = reader.ReadByte();

                for (int j = 0; j < numDev2; j++) {
                    EtherNetIPDevice tmpdevice = new EtherNetIPDevice();

                    string device = String.Empty;
                    int numofdevice = 0;

                    byte offset = 0;

                    EtherNetIPManager.Instance.FuncReadDeviceAddressBinaryCodes(reader, out device, out numofdevice, out offset);

                    tmpdevice.Device = device;
                    tmpdevice.Size = numofdevice;

                    //リストに追加
                    etherNetIPScanList[targetid].ConList[conlistpos].DeviceListOUT.Add(tmpdevice);
                }
                //-------------------------------------------------------


                //コンフィギュレーション(型)
                if (etherNetIPScanList[targetid].ConList[conlistpos].UseConfigration) {
                    /// コンフィギュレーション
                    //byte無視
                    reader.ReadUInt16();

                    //コンフィギュレーションID
                    etherNetIPScanList[targetid].ConList[conlistpos].ConfigInstanceID = reader.ReadUInt16();
                    if (tmppoint.Name == EtherNetIP_NameType.InputOnlyTag
                        || tmppoint.Name == EtherNetIP_NameType.ExclusiveOwnerTAG) {
                        // Tag-based names get ConfigInstanceID 1 whatever value was read.
                        etherNetIPScanList[targetid].ConList[conlistpos].ConfigInstanceID = 1;
                    }

                    ushort confsize = reader.ReadUInt16();
                    // Configuration bytes are appended one at a time in stream order.
                    for (int u = 0; u < confsize; u++) {
                        //Datatypeにデータを入れないと格納できないので一旦byte変数に一旦入れて格納
                        byte _confvar;
                        _confvar = reader.ReadByte();
                        etherNetIPScanList[targetid].ConList[conlistpos].ConfigDataArr.Add(_confvar);
                    }

                    //padding数を算出
                    int padding = 0;
                    //mod = (2バイト + コンフィギュレーションサイズ) % 4
                    int mod = (2 + confsize) % 4;

                    // The padding mirrors the writer and rounds (2 + confsize) up to a multiple of
                    // 4. Example: confsize 5 gives 7, mod 3, so one byte is skipped.
                    if (mod != 0) {
                        padding = 4 - mod;
                    }

                    //padding読み込み
                    for (int j = 0; j < padding; j++) {
                        reader.ReadByte();
                    }
                }


                //タグ名前or予約(使わないはずだから読み飛ばす)
                ushort usetagsizeuse = reader.ReadByte();

                // First tag section: a length byte, then three header bytes that are skipped.
                for (int j = 0; j < 3; j++) {
                    reader.ReadByte();
                }

                if (tmppoint.Name == EtherNetIP_NameType.InputOnlyTag
                    || tmppoint.Name == EtherNetIP_NameType.ExclusiveOwnerTAG) {
                    // Tag bytes are consumed only for tag-based names. The writer stores length 0
                    // for all other names, so no bytes are left behind for them.
                    if (usetagsizeuse != 0) {
                        byte[] tagname_byte = new byte[usetagsizeuse];
                        tagname_byte = reader.ReadBytes(usetagsizeuse);
                        List<byte> tagname_convertbyte = new List<byte>();
                        // Bytes are copied up to the first zero, which drops the terminator and
                        // padding. Example: length 8 holding "Tag1" and four zeros gives "Tag1".
                        for (int j = 0; j < usetagsizeuse; j++) {
                            if (tagname_byte[j] == 0)
                                break;
                            else
                                tagname_convertbyte.Add(tagname_byte[j]);
                        }

                        string tag_name_IN = Encoding.UTF8.GetString(tagname_convertbyte.ToArray());
                        etherNetIPScanList[targetid].ConList[conlistpos].ConPointStrIN = tag_name_IN;
                    }
                }

                // Second tag section, whose bytes are consumed only for ExclusiveOwnerTAG.
                usetagsizeuse = reader.ReadByte();

                for (int j = 0; j < 3; j++) {
                    reader.ReadByte();
                }

                if (tmppoint.Name == EtherNetIP_NameType.ExclusiveOwnerTAG) {
                    if (usetagsizeuse != 0) {
                        byte[] tagname_byte = new byte[usetagsizeuse];
                        tagname_byte = reader.ReadBytes(usetagsizeuse);
                        List<byte> tagname_convertbyte = new List<byte>();
                        for (int j = 0; j < usetagsizeuse; j++) {
                            if (tagname_byte[j] == 0)
                                break;
                            else
                                tagname_convertbyte.Add(tagname_byte[j]);
                        }

                        string tag_name_OUT = Encoding.UTF8.GetString(tagname_convertbyte.ToArray());
                        etherNetIPScanList[targetid].ConList[conlistpos].ConPointStrOUT = tag_name_OUT;
                    }
                }
            }


            /// コネクションポイントリスト部
            //ビットローテーション情報(4byte無視)
            reader.ReadUInt32();

            //コネクションポイント追加リストの数
            ushort connectionpointlistnum = reader.ReadUInt16();

            //(2byte無視)
            for (int j = 0; j < 2; j++) {
                reader.ReadByte();
            }

            // Connection-point records; each begins with a 2-byte record length that is skipped.
            for (int i = 0; i < connectionpointlistnum; i++) {
                EtherNetIPConnectionPoint tmppoint = new EtherNetIPConnectionPoint();

                //byte無視
                reader.ReadUInt16();

                //byte無視
                for (int j = 0; j < 2; j++) {
                    reader.ReadByte();
                }

                //値
                uint insnumber = reader.ReadUInt16();
                // A stored InstanceNumber of 0 is replaced by 100.
                if (insnumber == 0)
                    tmppoint.InstanceNumber = 100;
                else
                    tmppoint.InstanceNumber = (int)insnumber;

                //byte無視
                for (int j = 0; j < 2; j++) {
                    reader.ReadByte();
                }

                //TagNameUse
                byte _type = reader.ReadByte();

                tmppoint.TagNameUse = false;
                if ((_type & 0x04) == 0x04)
                    tmppoint.TagNameUse = true;

                // Type takes the low two bits; the writer only sets bit 0, so the value read back
                // is 0 or 1.
                tmppoint.Type = (byte)(_type & 0x03);

                //byte無視
                reader.ReadByte();

                //sizeling無視
                reader.ReadUInt16();

                //予約byte無視
                for (int j = 0; j < 7; j++) {
                    // The path size and seven reserved bytes are discarded; the device count comes
                    // next.
                    reader.ReadByte();
                }

                // The entry is appended before its devices are read. The code below refers to it
                // as etherNetIPConnectionPointList[i], which is the same entry only because the
                // list was empty before this loop, as the byte-array overload ensures.
                etherNetIPConnectionPointList.Add(tmppoint);

                //デバイスレベル数
                byte devicelevel = reader.ReadByte();

                for (int j = 0; j < devicelevel; j++) {
                    EtherNetIPDevice tmpdevice = new EtherNetIPDevice();

                    string device = String.Empty;
                    int numofdevice = 0;

                    //Deviceが入っているので、次とバイト変換 ここだけ使用しているのはint型で保有されているから
                    byte offset = 0;

                    EtherNetIPManager.Instance.FuncReadDeviceAddressBinaryCodes(reader, out device, out numofdevice, out offset);
                    tmpdevice.Device = device;
                    tmpdevice.Size = numofdevice;

                    //リストに追加
                    etherNetIPConnectionPointList[i].DeviceList.Add(tmpdevice);
                }

                // コンフィギュレーション
                //タグ名前or予約
                if (tmppoint.TagNameUse) {
                    // Tag header: the padded length byte and three skipped bytes, followed by the
                    // padded bytes, which are decoded up to the first zero.
                    int usetagsize = reader.ReadByte();
                    for (int j = 0; j < 3; j++) {
                        reader.ReadByte();
                    }

                    if (usetagsize != 0) {
                        byte[] tagname_byte = new byte[usetagsize];
                        tagname_byte = reader.ReadBytes(usetagsize);
                        List<byte> tagname_convertbyte = new List<byte>();
                        for (int j = 0; j < usetagsize; j++) {
                            if (tagname_byte[j] == 0)
                                break;
                            else
                                tagname_convertbyte.Add(tagname_byte[j]);
                        }

                        string tagname_conv = Encoding.UTF8.GetString(tagname_convertbyte.ToArray());

                        etherNetIPConnectionPointList[i].TagName = tagname_conv;
                    }
                }
                else {
                    // No tag name: four header bytes are skipped and TagName is set to the empty
                    // string.
                    for (int j = 0; j < 4; j++) {
                        reader.ReadByte();
                    }

                    etherNetIPConnectionPointList[i].TagName = string.Empty;
                }
            }

            //チェックサム(byte無視
            for (int j = 0; j < 2; j++) {
                // The last four bytes of the image, all zero in what GenerateBinaryCodes writes.
                reader.ReadByte();
            }
            //予約byte無視
            for (int j = 0; j < 2; j++) {
                reader.ReadByte();
            }
        }

        /// <summary>
        /// バイナリコードからの読み込み(データファイルから呼ばれる)
        /// </summary>
        /// <param name="reader">バイナリ読み込み</param>
        public int ReadCommentFromBinaryCodes(BinaryReader reader, int CommentVer) {
            // comment_int counts every byte consumed and is returned, so a caller can advance past
            // the comment data.
            int comment_int = 0;


            /// シスムチェックROのエンディアンをに合わせるためbyte
            /// NodeName
            byte NodeLen;

            // The first byte read is the node count. The marker byte 22 that
            // GenerateCommentBinaryCodes writes first is not read here, so the reader must already
            // be past it.
            NodeLen = reader.ReadByte();
            comment_int += 1 * 1;

            for (int i = 0; i < NodeLen; i++) {
                // SizeNumber is compared with TargetID below.
                byte SizeNumber = reader.ReadByte();

                comment_int += 1 * 1;

                byte _ScanName_Size = reader.ReadByte();

                comment_int += 1 * 1;

                byte[] _ScanName_byte = new byte[_ScanName_Size];
                _ScanName_byte = reader.ReadBytes(_ScanName_Size);
                comment_int += _ScanName_Size;
                string _ScanName_Str = Encoding.UTF8.GetString(_ScanName_byte);

                // The name goes to the first scan target with the same TargetID, and a name with
                // no matching target is read and dropped; the scan list from ReadFromBinaryCodes
                // must therefore already be loaded.
                for (int j = 0; j < etherNetIPScanList.Count; j++) {
                    //番号が一致するものに代入
                    if (etherNetIPScanList[j].TargetID == SizeNumber) {
                        etherNetIPScanList[j].NodeName = _ScanName_Str;
                        break;
                    }
                }
            }


            // The per-target section is read only for comment versions at or above the manager's
            // SupportCommentVersion; for older data reading stops after the node names.
            if (CommentVer >= EtherNetIPManager.Instance.SupportCommentVersion) {
                ushort ConListLen = 0;
                ConListLen = reader.ReadUInt16();
                comment_int += 2;

                //ターゲットノード毎にコネクション名を保持出来るように変更
                for (int i = 0; i < ConListLen; i++) {
                    //予約
                    byte tem = reader.ReadByte();
                    comment_int++;

                    //size借りder
                    ushort _tmp_size = reader.ReadUInt16();
                    // Two increments for the 16-bit size; _tmp_size is used only to skip entries
                    // whose level byte is not 1.
                    comment_int++;
                    comment_int++;

                    if (tem == 1) {
                        //Target番号
                        byte _Target_No = reader.ReadByte();
                        comment_int++;

                        //size借りder
                        ushort _target_con_size = reader.ReadUInt16();
                        comment_int++;
                        comment_int++;

                        // Name indices are assigned by position into the matching target's
                        // ConList, which must hold at least _target_con_size connections or the
                        // indexer throws ArgumentOutOfRangeException.
                        for (int j = 0; j < etherNetIPScanList.Count; j++) {
                            //番号が一致するものに代入
                            if (etherNetIPScanList[j].TargetID == _Target_No) {
                                for (int k = 0; k < _target_con_size; k++) {
                                    ushort _connectindex = reader.ReadUInt16();
                                    comment_int++;
                                    comment_int++;
                                    etherNetIPScanList[j].ConList[k].ConnectNameIndex = _connectindex;
                                }
                                break;
                            }
                        }

                        //EDSの名前
                        byte _eds_name_size = reader.ReadByte();
                        comment_int++;

                        var _eds_name = string.Empty;
                        // A zero-length name leaves EDSFileName unchanged on the target.
                        if (_eds_name_size > 0) {
                            byte[] _eds_name_byte = new byte[_eds_name_size];
                            _eds_name_byte = reader.ReadBytes(_eds_name_size);
                            comment_int += _eds_name_size;
                            _eds_name = Encoding.UTF8.GetString(_eds_name_byte);

                            for (int j = 0; j < etherNetIPScanList.Count; j++) {
                                //番号が一致するものに代入
                                if (etherNetIPScanList[j].TargetID == _Target_No) {
                                    etherNetIPScanList[j].EDSFileName = _eds_name;
                                    break;
                                }
                            }
                        }

                        // The 4-byte length, written as a uint by the generator, is read back as a
                        // signed int; zero means no file data follows.
                        int _eds_binary_size = reader.ReadInt32();
                        comment_int += 4;
                        if (_eds_binary_size > 0) {
                            byte[] _eds_raw_byte = new byte[_eds_binary_size];
                            _eds_raw_byte = reader.ReadBytes(_eds_binary_size);
                            comment_int += _eds_binary_size;

                            //一時ファイルパスの取得と、フォルダの存在チェック
                            string edsPath = EtherNetIPManager.Instance.FuncProjectTemporaryFolderPath() + "EDS";
                            // The EDS subfolder is created when it does not exist yet.
                            if (!System.IO.Directory.Exists(edsPath)) {
                                System.IO.Directory.CreateDirectory(edsPath);
                            }
                            // The stored name is resolved inside that folder. A name that resolves
                            // outside it yields null, and the data has then been read but no file
                            // is written.
                            string edsFile = GetEDSFilePath(edsPath, _eds_name);
                            if (edsFile != null) {
                                // The decompressed content replaces any existing file of the same
                                // name.
                                File.WriteAllBytes(edsFile, Decompress(_eds_raw_byte));
                            }
                        }
                    }
                    else {
                        // For any level other than 1 the entry is skipped byte by byte, using its
                        // size field.
                        for (int j = 0; j < _tmp_size; j++) {
                            reader.ReadByte();
                            comment_int++;
                        }
                    }
                }
            }

            // Total bytes consumed, including the skipped entries.
            return comment_int;
        }

        /// <summary>
        /// コネクションポイントリストが利用しているデバイスの取得(相互参照リストエディタから利用)
        /// </summary>
        /// <returns>コネクションポイントが利用しているデバイスを記録した、CrList2_EtherNetIPType_デバイスの型に依存　内容はDeviceInfo[]</returns>
        public object GetUsedDeviceAddress() {
            // Delegates entirely to the manager, passing this table.
            return EtherNetIPManager.Instance.FuncGetUsedDeviceAddressForCrossRef(this);
        }

        /// <summary>
        /// 呼び出し先でDataTable型を使えないため、データをprivateセットするように
        /// </summary>
        public void SetEtherNetIPDataBase(EtherNetIPDataBase data) {
            // Stores the given reference as is, so later changes to the caller's object appear in
            // this table and in the next GenerateBinaryCodes output.
            this.etherNetIPDataBase = data;
        }

        /// <summary>
        /// 呼び出し先でDataTable型を使えないため、データをprivateセットするように
        /// </summary>
        public void SetEtherNetIPConnectionPointList(List<EtherNetIPConnectionPoint> data) {
            // Stores the list reference as is; the caller and this table then share one list.
            this.etherNetIPConnectionPointList = data;
        }

        /// <summary>
        /// 呼び出し先でDataTable型を使えないため、データをprivateセットするように
        /// </summary>
        public void SetEtherNetIPScanList(List<EtherNetIPScan> data) {
            // Stores the list reference as is. ReadCommentFromBinaryCodes and the writers index
            // this list directly, so its order is the order used in the binary image.
            this.etherNetIPScanList = data;
        }

        /// <summary>
        /// ENIPデバイスとして正しいかチェック
        /// </summary>
        /// <param name="deviceaddress"></param>
        /// <param name="isOperand"></param>
        /// <returns></returns>
        public static bool CheckENIPDeviceAddress(string deviceaddress, bool isOperand) {
            // The result comes only from the manager's check of deviceaddress.
            return EtherNetIPManager.Instance.FuncCheckENIPDeviceAddress(deviceaddress);
        }

        /// <summary>
        /// デバイスが割り当てられている全てのEDSファイル名の取得
        /// </summary>
        /// <returns>EDSファイル名のリスト</returns>
        public List<string> GetEtherNetIPScanListEDSFileList() {
            // Collects EDS file names in scan-list order; targets without a name are skipped and
            // duplicates are kept.
            List<string> eDSFileNameList = new List<string>();
            for (int i = 0; i < etherNetIPScanList.Count(); i++) {
                if (!string.IsNullOrEmpty(etherNetIPScanList[i].EDSFileName))
                    eDSFileNameList.Add(etherNetIPScanList[i].EDSFileName);
            }
            return eDSFileNameList;
        }


        /// <summary>
        /// EtherNetIP基本情報配列
        /// g_EtherNetIP_ArrayOfBaseData
        /// </summary>
        public EtherNetIPDataBase etherNetIPDataBase { get; set; }

        /// <summary>
        /// EtherNET/IPコネクションポイントリスト
        /// EtherNETIP_Table
        /// </summary>
        public List<EtherNetIPConnectionPoint> etherNetIPConnectionPointList { get; set; }

        /// <summary>
        /// EtherNet/IP	Hsc_DataTable
        /// </summary>
        public List<EtherNetIPScan> etherNetIPScanList { get; set; }
        #endregion
    }
}

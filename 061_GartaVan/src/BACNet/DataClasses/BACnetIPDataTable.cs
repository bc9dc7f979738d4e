/*
 * Holds one BACnet/IP configuration table and fills it from a binary image. The constructor and
 * ClearAllBACnetIPDataTable build empty base, device and network-port objects and the typed object
 * lists, then apply machine-specific defaults taken from the BACNetManager singleton.
 * ReadFromBinaryCodes clears the table and reads the image strictly in order: a fixed header of
 * flag bytes and 8-byte value-or-device slots, a pack section whose layout depends on the file
 * version and whose packs are sent to per-object parsers by sync type, four optional
 * sharing-category groups, and a control-function block. Clone copies the device objects and typed
 * object lists into a newly constructed table.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Windows.Forms;
using GartaVan.Functions;
using GartaVan.Constants;
using GartaVan.BACNet.Interface;

namespace GartaVan.BACNet.DataClasses
{
    /// <summary>
    /// BACnetIPアドレス管理クラス
    /// </summary>
    public partial class BACnetIPDataTable : IBACnetIPDataTable
    {
        // バイナリコード生成ヘルパ
        private object helper = null;

        // バイナリコード生成
        private object codeGenerator = null;

        /// <summary>
        /// Every object and list that later code dereferences is created here, so parsing and Clone
        /// can add to the lists straight away. The helper and code generator come from
        /// BACNetManager.Instance. The machine-type defaults run last, so they land on the freshly
        /// created base and device objects rather than on objects that are replaced afterwards.
        /// </summary>
        public BACnetIPDataTable()
            : base()
        {
            // デバイスオブジェクト初期化
            bacnetIPBaseData = new BACnetIPBaseData();
            bacnetIPDeviceData = new BACnetIPDeviceData();
            // The network-port object starts empty here and is only filled when a pack of sync
            // type 56 is parsed.
            bacnetIPNetworkPortData = new BACnetIPNetworkPortData();

            // BACnetIPDataTable初期化 
            bacnetIPAnalogInputDataList = new List<BACnetIPAnalogInputData>();
            bacnetIPAnalogOutputDataList = new List<BACnetIPAnalogOutputData>();
            bacnetIPAnalogValueDataList = new List<BACnetIPAnalogValueData>();
            bacnetIPBinaryInputDataList = new List<BACnetIPBinaryInputData>();
            bacnetIPBinaryOutputDataList = new List<BACnetIPBinaryOutputData>();
            bacnetIPBinaryValueDataList = new List<BACnetIPBinaryValueData>();
            bacnetIPMultiStateInputDataList = new List<BACnetIPMultiStateInputData>();
            bacnetIPMultiStateOutputDataList = new List<BACnetIPMultiStateOutputData>();
            bacnetIPMultiStateValueDataList = new List<BACnetIPMultiStateValueData>();
            // The four sharing-category lists are created alongside the typed lists.
            // ClearAllBACnetIPDataTable empties these same instances rather than replacing them,
            // so any outside reference to them stays attached to this table.
            BidirectionsList = new List<SharingCategoryGroup>();
            WriteTriggerList = new List<SharingCategoryGroup>();
            WritetoBACnetList = new List<SharingCategoryGroup>();
            ReadfromBACnetList = new List<SharingCategoryGroup>();

            // Both objects are fetched once per table. codeGenerator is later passed to
            // ReadCDCFormatDeviceByOperandTypeCheckEmpty when the foreign-device trigger is
            // parsed.
            helper = BACNetManager.Instance.GetBinaryCodeGeneratorHelper();
            codeGenerator = BACNetManager.Instance.GetBinaryCodeGenerator();

            // The HG*G-V check is tested first and wins over the start type: a machine for which
            // IsHGxG_VType returns true gets the HG*G-V defaults even when StartingType is NV4. A
            // table that matches neither branch keeps whatever values the base and device objects
            // were constructed with.
            if (CommonGlobalFunctions.IsHGxG_VType(BACNetManager.Instance.MachineType))
            {
                // HG*G-Vデバイスデータ初期化
                InitializationSettingForHGxG_V();
            }
            // NV4の場合
            else if (BACNetManager.Instance.StartingType == StartType.NV4)
            {
                // NV4機種設定
                InitializeSettingForNV4(BACNetManager.Instance.MachineType);
            }
        }

        /// <summary>
        /// HG*G-Vデバイスデータ初期化
        /// </summary>
        protected void InitializationSettingForHGxG_V()
        {
            // This runs from the constructor and again after every clear. These three values are
            // therefore what a freshly reset HG*G-V table shows until binary data overwrites them.
            bacnetIPBaseData.DeviceIDValue = 4194301u;     // データ入力時の初期値は4194301とする。
            bacnetIPDeviceData.Model_Name = "HG*G-V"; //データ入力時の初期値は"HG*G-V"とする。
            bacnetIPDeviceData.Object_Name = "HG*G-V"; //データ入力時の初期値は"HG*G-V"とする。
        }

        /// <summary>
        /// NV4機種設定
        /// </summary>
        /// <param name="type">MachineTypes列挙型</param>
        public void InitializeSettingForNV4(GartaVan.Constants.MachineTypes type)
        {
            // The method is public, so callers can reapply NV4 defaults for a given machine type.
            // The device ID is set for every type, but the names are set only for the four listed
            // types; any other type leaves Model_Name and Object_Name unchanged.
            bacnetIPBaseData.DeviceIDValue = 4194301u;     // データ入力時の初期値は4194301とする。
            if (type == GartaVan.Constants.MachineTypes.FT1J_4F || type == GartaVan.Constants.MachineTypes.FT2A_TOUCH)
            {
                bacnetIPDeviceData.Model_Name = "FT*J"; //データ入力時の初期値は"FT*J"とする。
                // FT1J_4F yields "FT1J". FT2A_TOUCH, the only other type admitted by the
                // condition, yields "FT2J".
                bacnetIPDeviceData.Object_Name = (type == GartaVan.Constants.MachineTypes.FT1J_4F) ? "FT1J" : "FT2J"; //データ入力時の初期値
            }
            else if (type == GartaVan.Constants.MachineTypes.HG1J_4F || type == GartaVan.Constants.MachineTypes.HG2J_7U)
            {
                bacnetIPDeviceData.Model_Name = "HG*J"; //データ入力時の初期値は"HG*J"とする。
                // HG1J_4F yields "HG1J". HG2J_7U, the other type admitted by the condition, yields
                // "HG2J".
                bacnetIPDeviceData.Object_Name = (type == GartaVan.Constants.MachineTypes.HG1J_4F) ? "HG1J" : "HG2J"; //データ入力時の初期値
            }
        }

        #region BACnetIPDataTable クリア

        /// <summary>
        /// BACnetIPDataTableクリア
        /// </summary>
        public void ClearAllBACnetIPDataTable()
        {
            // デバイスオブジェクト初期化
            bacnetIPBaseData = new BACnetIPBaseData();
            // The device objects are replaced by new instances. References to the old base, device
            // or network-port objects held elsewhere therefore no longer follow this table.
            bacnetIPDeviceData = new BACnetIPDeviceData();
            bacnetIPNetworkPortData = new BACnetIPNetworkPortData();

            // BACnetIPDataTable初期化 
            ClearBACnetIPAnalogInputDataList();
            // The typed lists are emptied through their Clear helpers and the sharing-category
            // lists are cleared directly. All of them keep their existing list instances.
            ClearBACnetIPAnalogOutputDataList();
            ClearBACnetIPAnalogValueDataList();
            ClearBACnetIPBinaryInputDataList();
            ClearBACnetIPBinaryOutputDataList();
            ClearBACnetIPBinaryValueDataList();
            ClearBACnetIPMultiStateInputDataList();
            ClearBACnetIPMultiStateOutputDataList();
            ClearBACnetIPMultiStateValueDataList();
            BidirectionsList.Clear();
            WriteTriggerList.Clear();
            WritetoBACnetList.Clear();
            ReadfromBACnetList.Clear();

            // Only the HG*G-V defaults are reapplied after a clear; the NV4 branch of the
            // constructor is not repeated here. A table of any other machine type comes back with
            // the values of freshly constructed base and device objects.
            if ((CommonGlobalFunctions.IsHGxG_VType(BACNetManager.Instance.MachineType))) // HGxG-V系
            {
                // HG*G-Vデバイスデータ初期化
                InitializationSettingForHGxG_V();
            }
        }
        #endregion

        #region BACnetIPDataTable コピー

        /// <summary>
        /// クローン作成
        /// </summary>
        /// <returns>IBACnetIPDataTable型のクローン済み</returns>
        public IBACnetIPDataTable Clone()
        {
            // The new table runs the full constructor first, including the machine defaults. Its
            // device objects are then replaced by clones of this table's objects, so the defaults
            // only survive where this table's clones carry them.
            var cloneBacnetIpDataTable = new BACnetIPDataTable();

            cloneBacnetIpDataTable.bacnetIPBaseData = this.bacnetIPBaseData.Clone();
            cloneBacnetIpDataTable.bacnetIPDeviceData = this.bacnetIPDeviceData.Clone();
            cloneBacnetIpDataTable.bacnetIPNetworkPortData = this.bacnetIPNetworkPortData.Clone();
            // Each item is cloned on its own and appended in the original order. The copy's lists
            // are therefore separate List instances filled with whatever each item's Clone
            // returns.
            for (int i = 0; i < this.bacnetIPAnalogInputDataList.Count; i++)
            {
                cloneBacnetIpDataTable.bacnetIPAnalogInputDataList.Add(this.bacnetIPAnalogInputDataList[i].Clone());
            }
            for (int i = 0; i < this.bacnetIPAnalogOutputDataList.Count; i++)
            {
                cloneBacnetIpDataTable.bacnetIPAnalogOutputDataList.Add(this.bacnetIPAnalogOutputDataList[i].Clone());
            }
            for (int i = 0; i < this.bacnetIPAnalogValueDataList.Count; i++)
            {
                cloneBacnetIpDataTable.bacnetIPAnalogValueDataList.Add(this.bacnetIPAnalogValueDataList[i].Clone());
            }
            for (int i = 0; i < this.bacnetIPBinaryInputDataList.Count; i++)
            {
                cloneBacnetIpDataTable.bacnetIPBinaryInputDataList.Add(this.bacnetIPBinaryInputDataList[i].Clone());
            }
            for (int i = 0; i < this.bacnetIPBinaryOutputDataList.Count; i++)
            {
                cloneBacnetIpDataTable.bacnetIPBinaryOutputDataList.Add(this.bacnetIPBinaryOutputDataList[i].Clone());
            }
            for (int i = 0; i < this.bacnetIPBinaryValueDataList.Count; i++)
            {
                cloneBacnetIpDataTable.bacnetIPBinaryValueDataList.Add(this.bacnetIPBinaryValueDataList[i].Clone());
            }
            for (int i = 0; i < this.bacnetIPMultiStateInputDataList.Count; i++)
            {
                cloneBacnetIpDataTable.bacnetIPMultiStateInputDataList.Add(this.bacnetIPMultiStateInputDataList[i].Clone());
            }
            for (int i = 0; i < this.bacnetIPMultiStateOutputDataList.Count; i++)
            {
                cloneBacnetIpDataTable.bacnetIPMultiStateOutputDataList.Add(this.bacnetIPMultiStateOutputDataList[i].Clone());
            }
            for (int i = 0; i < this.bacnetIPMultiStateValueDataList.Count; i++)
            {
                cloneBacnetIpDataTable.bacnetIPMultiStateValueDataList.Add(this.bacnetIPMultiStateValueDataList[i].Clone());
            }
            return cloneBacnetIpDataTable;
        }

        #endregion

        #region BACnetIPDataTable プロパティ

        /// <summary>
        /// バイナリデータ
        /// </summary>
        public List<byte> BACnetIPDataTableBinaryData
        {
            get
            {
                // Returns the field's own list rather than a copy, so changes made through this
                // property change the table's data.
                return binaryData;
            }
        }

        #endregion

        #region バイナリデータ用メンバ変数 ／ アクセサ


        /// <summary>
        /// ヘッダ域サイズ
        /// </summary>
        public const int HEADER_RANGE_SIZE = 24;

        // ファイルバージョン
        private int m_fileVersion = BACNetManager.Instance.WindLDRv890Version;
        // バイナリデータ
        private List<byte> binaryData = new List<byte>();

        // BACnetデバイスデータ
        #region BACnetデバイスデータ(BaseData, DeviceData, NetworkPortData)

        /// <summary>
        /// BACnetデバイスデータ：Baseデータ
        /// </summary>
        private BACnetIPBaseData bacnetIPBaseData;
        /// <summary>
        /// BACnetデバイスデータ：Deviceデータ
        /// </summary>
        private BACnetIPDeviceData bacnetIPDeviceData;
        /// <summary>
        /// BACnetデバイスデータ：NetworkPortデータ
        /// </summary>
        private BACnetIPNetworkPortData bacnetIPNetworkPortData;

        #endregion

        // BACnetIPデータリスト
        #region BACnetIPデータリスト

        /// <summary>
        /// アナログ入力データリスト
        /// </summary>
        private List<BACnetIPAnalogInputData> bacnetIPAnalogInputDataList;
        /// <summary>
        /// アナログ出力データリスト
        /// </summary>
        private List<BACnetIPAnalogOutputData> bacnetIPAnalogOutputDataList;
        /// <summary>
        /// アナログ演算変数データリスト
        /// </summary>
        private List<BACnetIPAnalogValueData> bacnetIPAnalogValueDataList;
        /// <summary>
        /// バイナリ入力データリスト
        /// </summary>
        private List<BACnetIPBinaryInputData> bacnetIPBinaryInputDataList;
        /// <summary>
        /// バイナリ出力データリスト
        /// </summary>
        private List<BACnetIPBinaryOutputData> bacnetIPBinaryOutputDataList;
        /// <summary>
        /// バイナリ演算変数データリスト
        /// </summary>
        private List<BACnetIPBinaryValueData> bacnetIPBinaryValueDataList;
        /// <summary>
        /// マルチステート入力データリスト
        /// </summary>
        private List<BACnetIPMultiStateInputData> bacnetIPMultiStateInputDataList;
        /// <summary>
        /// マルチステート出力データリスト
        /// </summary>
        private List<BACnetIPMultiStateOutputData> bacnetIPMultiStateOutputDataList;
        /// <summary>
        /// マルチステート演算変数データリスト
        /// </summary>
        private List<BACnetIPMultiStateValueData> bacnetIPMultiStateValueDataList;

        /// <summary>
        /// 双方指定データリスト
        /// </summary>
        private List<SharingCategoryGroup> BidirectionsList;

        /// <summary>
        /// WT指定データリスト
        /// </summary>
        private List<SharingCategoryGroup> WriteTriggerList;

        /// <summary>
        /// 他機器からの書込み指定データリスト
        /// </summary>
        private List<SharingCategoryGroup> WritetoBACnetList;

        /// <summary>
        /// 他機器からの読込み指定データリスト
        /// </summary>
        private List<SharingCategoryGroup> ReadfromBACnetList;

        #endregion

        #endregion

        #region バイナリデータ変換関連メソッド

        #region バイナリデータ -> BACnetIPAddressManagement

        /// <summary>
        /// バイナリコードからBACnetIPAddressManagementデータを読み込む
        /// </summary>
        /// <param name="codes">バイナリデータ</param>
        /// <param name="ladder">ラダー</param>
        /// <param name="fileVersion">ファイルバージョン</param>
        public void ReadFromBinaryCodes(byte[] codes, object ladder, int fileVersion)
        {
            // クリア
            ClearAllBACnetIPDataTable();

            // バイナリ
            using (BinaryReader reader = new BinaryReader(new MemoryStream(codes)))
            {
                // The byte[] overload clears the table before parsing; the BinaryReader overload
                // does not. Calling the reader overload directly therefore appends packs to
                // whatever the lists already hold. The reader wraps a MemoryStream over codes and
                // is disposed when parsing returns or throws. A truncated array makes the
                // fixed-size reads throw EndOfStreamException.
                ReadFromBinaryCodes(reader, ladder, fileVersion);
            }
        }

        /// <summary>
        /// BinaryReaderからBACnetIPAddressManagementデータを読み込む
        /// </summary>
        /// <param name="reader">BinaryReader</param>
        /// <param name="ladder">ラダー</param>
        /// <param name="fileVersion">ファイルバージョン</param>
        public void ReadFromBinaryCodes(BinaryReader reader, object ladder, int fileVersion)
        {
            // データファイル・バージョン取得
            m_fileVersion = BACNetManager.Instance.GetBACNetFileVersion(ladder, fileVersion);
            
            // ステータス                   Hex 0000
            reader.ReadUInt16();
            // 予約域                       Hex 00000000
            reader.ReadUInt32();
            // ステータス                   Hex 0000
            reader.ReadUInt16();
            // ラージラダー予約域                Hex 00000000
            reader.ReadUInt32();
            // ファイルサイズ
            reader.ReadUInt32();
            // ヘッダサイズ(固定)           Hex 00000018(24)
            reader.ReadUInt32();
            // ヘッダ使用サイズ(固定)       Hex 00000018(24)
            reader.ReadUInt32();
            // 予約域                       Hex 0000(2byte)
            reader.ReadUInt16();

            // DeviceIDのタイプを読み、オブジェクトに格納する       Hex 00 / 01 / FF
            bacnetIPBaseData.DeviceIDType = reader.ReadByte();

            // 予約域（DeviceIDType用の拡張領域）                   Hex 00
            reader.ReadByte();

            //DeviceIDTypeが 0 の場合、続く 4Word（8Byte）をDeviceID固定値として読み出す
            if (bacnetIPBaseData.DeviceIDType == 0)
            {
                // DeviceID固定値
                bacnetIPBaseData.DeviceIDValue = (uint)reader.ReadUInt64();
            }
            // DeviceIDTypeが 1 の場合、続く 4Word（8Byte）からDeviceIDをデバイスデータとして読み出す
            else if (bacnetIPBaseData.DeviceIDType == 1)
            {
                // Before this point the parser has consumed, without storing any of it, a 26-byte
                // lead-in: two status words, two reserved dwords, the file size, the two
                // header-size fields and a reserved word. It has then read the type byte and its
                // reserved byte. Each value-or-device field that follows sits in an 8-byte slot.
                // The nvComType choice repeats before every word-device read: internal-and-control
                // words when control devices are included for NV4, otherwise internal words only,
                // always with register prefix "D".
                var nvComType = BACNetManager.Instance.IsIncludingControlDeviceForNV4() ? NVDeviceTypeOfUniversalComProtocol.InternalAndControlWord : NVDeviceTypeOfUniversalComProtocol.InternalWord;
                // Type 1 hands the slot to ReadCDCFormatDevice.
                bacnetIPBaseData.DeviceIDDataRegister = BACNetManager.Instance.ReadCDCFormatDevice(reader, "D", nvComType);
            }
            // それ以外は未定義のため、読み飛ばす。
            else
            {
                // Any type other than 0 or 1, such as 0xFF, skips the slot whole. The reader
                // therefore lands on the port type byte whatever the device-ID type byte holds.
                reader.ReadUInt64();
            }

            //PortNoのタイプを読み、オブジェクトに格納する       Hex 00 / 01 / FF 
            bacnetIPBaseData.PortNoType = reader.ReadByte();

            // 予約域（PortNoType用の拡張領域）                   Hex 00
            reader.ReadByte();

            //PortNoTypeが 0 の場合、続く 4Word（8Byte）をPortNo固定値として読み出す
            if (bacnetIPBaseData.PortNoType == 0)
            {
                // PortNo固定値
                bacnetIPBaseData.PortNoValue = (uint)reader.ReadUInt64();
            }
            // それ以外の場合、続く 4Word（8Byte）からPortNoをデバイスデータとして読み出す
            else
            {
                var nvComType = BACNetManager.Instance.IsIncludingControlDeviceForNV4() ? NVDeviceTypeOfUniversalComProtocol.InternalAndControlWord : NVDeviceTypeOfUniversalComProtocol.InternalWord;
                // Unlike the device ID, the port number has no skip branch: every non-zero
                // PortNoType, including 0xFF, is read as a device reference.
                bacnetIPBaseData.PortNoDataRegister = BACNetManager.Instance.ReadCDCFormatDevice(reader, "D", nvComType);
            }

            //続くステータス入力・BACnetIPの有効化
            byte functionEnableStatus = reader.ReadByte();
            
            // ProtocolRevision　： プロトコルリビジョン：初期値:BACnet16、ON:BACnet24
            bacnetIPBaseData.ProtocolRevision = 0;
            // Each bit of this status byte sets one flag on its own, and each flag starts from its
            // off value. A byte of 0x43 gives ProtocolRevision 1, UseBACnetFunctionStartFlag and
            // UsePassword true, and EnableTimeSync false. Bits not tested here are ignored.
            if ((functionEnableStatus & (byte)0x40) == (byte)0x40)
            {
                // ON　BACnet24に設定する
                bacnetIPBaseData.ProtocolRevision = 1;
            }
            
            // EnableTimeSync:時刻同期実施 :初期値：OFF、ON:ON
            bacnetIPBaseData.EnableTimeSync = false;
            // Bit 0x04 alone drives the time-sync flag.
            if ((functionEnableStatus & (byte)0x04) == (byte)0x04)
            {
                // ON
                bacnetIPBaseData.EnableTimeSync = true;
            }
            
            // UseBACnetFunctionStartFlag ： BACnetIPの有効化 / 初期値:OFF/ON:ON
            bacnetIPBaseData.UseBACnetFunctionStartFlag = false;
            // Bit 0x02 alone drives the BACnet function enable flag.
            if ((functionEnableStatus & (byte)0x02) == (byte)0x02)
            {
                // ON
                bacnetIPBaseData.UseBACnetFunctionStartFlag = true;
            }

            // UsePassword：パスワード使用/ 初期値：OFF、ON:ON
            bacnetIPBaseData.UsePassword = false;
            if ((functionEnableStatus & (byte)0x01) == (byte)0x01)
            {
                // ON
                bacnetIPBaseData.UsePassword = true;
            }

            // パスワード文字列（使用時のみ）
            // 先のステータスに続く20Byteから、パスワード文字列を固定値として読み出す
            byte[] passwordBytes = reader.ReadBytes(20);
            // The 20 password bytes are always consumed so that later offsets stay fixed, but they
            // are decoded as UTF-8 only when the password flag is set. Trailing zero bytes remain
            // in the string as NUL characters, because GetString does not trim them.
            if (bacnetIPBaseData.UsePassword)
            {
                // パスワード文字列（使用時のみ）
                bacnetIPBaseData.Password = System.Text.Encoding.UTF8.GetString(passwordBytes);
            }

            // ステータス
            functionEnableStatus = reader.ReadByte();

            // 購読解除タイマー周期
            // ⇒ UnsubscribedCOVFreqType：購読解除タイマー周期：初期値：固定値、ON：デバイス
            bacnetIPBaseData.UnsubscribedCOVFreqType = 0;
            // Only bit 0x01 of this second status byte is tested. When set, the unsubscribe period
            // comes from a device in the following 8-byte slot; when clear, the slot holds the
            // fixed period as a UInt64 cast to uint.
            if ((functionEnableStatus & (byte)0x01) == (byte)0x01)
            {
                // ON 選択時はデバイスデータのため1をセットする
                bacnetIPBaseData.UnsubscribedCOVFreqType = 1;
            }

            // UnsubscribedCOVFreqType = 0、固定値の場合
            if (bacnetIPBaseData.UnsubscribedCOVFreqType == 0)
            {
                // 固定値の場合、ヘッダ域より固定値を取得する
                bacnetIPBaseData.UnsubscribedCOVFreq = (uint)reader.ReadUInt64();
            }
            // UnsubscribedCOVFreqType = 1, デバイスの場合
            else
            {
                // 機種に適したデバイスを取得する
                var nvComType = BACNetManager.Instance.IsIncludingControlDeviceForNV4() ? NVDeviceTypeOfUniversalComProtocol.InternalAndControlWord : NVDeviceTypeOfUniversalComProtocol.InternalWord;
                bacnetIPBaseData.UnsubscribedCOVFreqDevice = BACNetManager.Instance.ReadCDCFormatDevice(reader, "D", nvComType);
            }

            // 続くステータス入力 EnableForeignDevice:外部機器からの登録受付⇒EnableForeignDevice:BBMD
            functionEnableStatus = reader.ReadByte();

            // EnableForeignDevice:外部機器からの登録受付：初期値：OFF、ON:ON
            bacnetIPBaseData.EnableForeignDevice = false;
            // Bit 0x80 of the third status byte switches the whole foreign-device section. When it
            // is clear, every later BBMD, lifetime, trigger and network-number slot is skipped by
            // size instead of parsed.
            if ((functionEnableStatus & (byte)0x80) == (byte)0x80)
            {
                // ON
                bacnetIPBaseData.EnableForeignDevice = true;
            }

            // BBMD選択
            // 初期値：IPアドレス、ON:ホスト名
            bacnetIPBaseData.BBMDSettingType = EnumFixedValueDeviceDataTypes.ip_address_type;

            // The host-name choice from bit 0x08 is stored even when foreign devices are disabled.
            // The per-field device flags below are decoded only when foreign devices are enabled.
            if ((functionEnableStatus & (byte)0x08) == (byte)0x08)
            {
                // ホスト名
                bacnetIPBaseData.BBMDSettingType = EnumFixedValueDeviceDataTypes.hostname_type;
            }

            // 固定値で初期化しておく
            bacnetIPBaseData.BBMDIPAddressData.Type = 0;
            // Both address types are reset to fixed before the flags are decoded. At most one of
            // them becomes 1, namely the one matching BBMDSettingType.
            bacnetIPBaseData.BBMDHostNameData.Type = 0;

            if (bacnetIPBaseData.EnableForeignDevice)
            {
                // LifetimeType：登録TTL有効時間指定周期：初期値：OFF、ON：ON、設定値：30～65535秒
                bacnetIPBaseData.LifetimeType = 0;
                // Example: a status byte of 0x8D (0x80, 0x08, 0x04 and 0x01 set) enables foreign
                // devices and selects host name. It makes the lifetime and the host name
                // device-based, and leaves BBMDPortNoType at 0 because bit 0x02 is clear.
                if ((functionEnableStatus & (byte)0x04) == (byte)0x04)
                {
                    // ON：デバイスの場合 0(OFF) ⇒ 1(ON)
                    bacnetIPBaseData.LifetimeType = 1;
                }

                // ホスト名の場合
                if (bacnetIPBaseData.BBMDSettingType == EnumFixedValueDeviceDataTypes.hostname_type)
                {
                    // Bit 0x01 is shared by the two address forms. Which field it lands in depends
                    // on the host-name choice decoded above.
                    if ((functionEnableStatus & (byte)0x01) == (byte)0x01)
                    {
                        // ON：デバイスの場合 0(OFF) ⇒ 1(ON)
                        bacnetIPBaseData.BBMDHostNameData.Type = 1;
                    }
                }
                // IPアドレスの場合
                else
                {
                    if ((functionEnableStatus & (byte)0x01) == (byte)0x01)
                    {
                        // ON：デバイスの場合 0(OFF) ⇒ 1(ON)
                        bacnetIPBaseData.BBMDIPAddressData.Type = 1;
                    }
                }

                // 初期値：OFF、ON：ON
                bacnetIPBaseData.BBMDPortNoType = 0;
                if ((functionEnableStatus & (byte)0x02) == (byte)0x02)
                {
                    // ON：デバイスの場合 0(OFF) ⇒ 1(ON)
                    bacnetIPBaseData.BBMDPortNoType = 1;
                }
            }

            // 予約域
            reader.ReadBytes(3);

            // The three reserved bytes above pad the status byte out to four. This 8-byte slot
            // then holds the BBMD address as a device, as a fixed IP, or, for a fixed host name,
            // nothing. The fixed host-name string is read later from the revision-24 block, and
            // only when ProtocolRevision is 1.
            if (bacnetIPBaseData.EnableForeignDevice)
            {
                // ホスト名の場合
                if (bacnetIPBaseData.BBMDSettingType == EnumFixedValueDeviceDataTypes.hostname_type)
                {
                    if (bacnetIPBaseData.BBMDHostNameData.Type == 1)
                    {
                        // デバイスの場合
                        var nvComType = BACNetManager.Instance.IsIncludingControlDeviceForNV4() ? NVDeviceTypeOfUniversalComProtocol.InternalAndControlWord : NVDeviceTypeOfUniversalComProtocol.InternalWord;
                        // The host name is device-based here, so the slot is read as a word
                        // device.
                        bacnetIPBaseData.BBMDHostNameData.Device = BACNetManager.Instance.ReadCDCFormatDevice(reader, "D", nvComType);
                    }
                    else
                    {
                        // A fixed host name has no data in this slot, so its 8 bytes are skipped.
                        reader.ReadUInt64();
                    }
                }
                // IPアドレスの場合
                else
                {
                    //固定値だった場合
                    if(bacnetIPBaseData.BBMDIPAddressData.Type == 0)
                    {
                        //値を読み込み文字列にする。
                        byte ip = reader.ReadByte();
                        byte mask = reader.ReadByte();
                        byte net = reader.ReadByte();
                        byte bcst = reader.ReadByte();
                        bacnetIPBaseData.BBMDIPAddressData.FixedValue = $"{ip}.{mask}.{net}.{bcst}";

                        //残りの4バイトは読み飛ばす
                        reader.ReadByte();
                        reader.ReadByte();
                        reader.ReadByte();
                        reader.ReadByte();
                    }
                    else
                    {
                        // デバイスの場合
                        var nvComType = BACNetManager.Instance.IsIncludingControlDeviceForNV4() ? NVDeviceTypeOfUniversalComProtocol.InternalAndControlWord : NVDeviceTypeOfUniversalComProtocol.InternalWord;
                        // A device-based address reads the whole slot as a word device.
                        bacnetIPBaseData.BBMDIPAddressData.Device = BACNetManager.Instance.ReadCDCFormatDevice(reader, "D", nvComType);
                    }
                }
            }
            else
            {
                // 予約域
                reader.ReadUInt64();
            }
            
            // BBMDPortNo
            if (bacnetIPBaseData.EnableForeignDevice)
            {
                // 初期値：OFF、ON：ON
                if (bacnetIPBaseData.BBMDPortNoType == 0)
                {
                    // PortNo固定値
                    bacnetIPBaseData.BBMDPortNoValue = (uint)reader.ReadUInt64();
                }
                else
                {
                    var nvComType = BACNetManager.Instance.IsIncludingControlDeviceForNV4() ? NVDeviceTypeOfUniversalComProtocol.InternalAndControlWord : NVDeviceTypeOfUniversalComProtocol.InternalWord;
                    // The port slot holds a fixed value cast to uint when BBMDPortNoType is 0 and
                    // a device reference otherwise. With foreign devices disabled it is skipped as
                    // 8 bytes.
                    bacnetIPBaseData.BBMDPortNoDevice = BACNetManager.Instance.ReadCDCFormatDevice(reader, "D", nvComType);
                }
            }
            else
            {
                // 予約域
                reader.ReadUInt64();
            }

            // 登録TTL有効時間指定周期：初期値：OFF、ON：ON、設定値：30～65535秒
            if (bacnetIPBaseData.EnableForeignDevice)
            {
                // The lifetime has only a 2-byte field here. It is read as the fixed value when
                // LifetimeType is 0. A device-based lifetime is read later from its own 8-byte
                // slot, after the trigger.
                if (bacnetIPBaseData.LifetimeType == 0)
                {
                    // 固定値
                    bacnetIPBaseData.LifetimeForFD = reader.ReadUInt16();
                }
                else
                {
                    // 予約域
                    reader.ReadUInt16();
                }
            }
            else
            {
                // 予約域
                reader.ReadUInt16();
            }
            
            // 機器動作確認トリガ
            if (bacnetIPBaseData.EnableForeignDevice)
            {
                // ONの場合
                var nvComType = BACNetManager.Instance.IsIncludingControlDeviceForNV4() ? NVDeviceTypeOfUniversalComProtocol.InternalAndControlBit : NVDeviceTypeOfUniversalComProtocol.InternalBit;
                // The trigger is a bit device, so the bit variants of the NV type are chosen, and
                // the check-empty reader receives the code generator and the literal 255. With
                // foreign devices disabled, its 8 bytes are skipped instead.
                bacnetIPBaseData.RegTriggerDevice = BACNetManager.Instance.ReadCDCFormatDeviceByOperandTypeCheckEmpty(reader, codeGenerator, 255, nvComType);
            }
            else
            {
                // 予約
                reader.ReadBytes(8);
            }
            
            // 登録TTL有効切れ見込み
            // 登録TTL有効時間指定周期：初期値：OFF、ON：ON、設定値：30～65535秒
            if (bacnetIPBaseData.EnableForeignDevice)
            {
                // デバイスの場合のみデバイスを読み込む
                if (bacnetIPBaseData.LifetimeType == 1)
                {
                    var nvComType = BACNetManager.Instance.IsIncludingControlDeviceForNV4() ? NVDeviceTypeOfUniversalComProtocol.InternalAndControlWord : NVDeviceTypeOfUniversalComProtocol.InternalWord;
                    // Only a device-based lifetime has data in this slot.
                    bacnetIPBaseData.LifetimeDevice = BACNetManager.Instance.ReadCDCFormatDevice(reader, "D", nvComType);
                }
                else
                {
                    // Fixed lifetimes were already taken from the 2-byte field, so this slot is
                    // skipped for them.
                    reader.ReadBytes(8);
                }
            }
            else
            {
                reader.ReadBytes(8);
            }

            // 続くステータス入力 NetworkNumberType：BACnetネットワーク番号  ⇒ NetworkNumberType：BACnetネットワークの使用
            functionEnableStatus = reader.ReadByte();

            // NetworkNumberType：BACnetネットワーク番号 ： 初期値：固定値、ON/デバイス設定：デバイス
            bacnetIPBaseData.NetworkNumberType = 0;
            // This fourth status byte and the reserved byte after it form a 2-byte field. Only bit
            // 0x01 is tested, and it selects device over fixed for the network number.
            if ((functionEnableStatus & (byte)0x01) == (byte)0x01)
            {
                // ON：デバイスの場合 0(オフ) → 1(オン)
                bacnetIPBaseData.NetworkNumberType = 1;
            }

            // 予約域
            reader.ReadBytes(1);

            // NetworkNumber：BACnetネットワーク番号
            if (bacnetIPBaseData.EnableForeignDevice)
            {
                // The network-number slot is parsed only when foreign devices are enabled, like
                // the BBMD fields. Otherwise it is skipped without looking at NetworkNumberType.
                if (bacnetIPBaseData.NetworkNumberType == 0)
                {
                    // A fixed network number is the slot read as UInt64 and cast to uint.
                    bacnetIPBaseData.NetworkNumberValue = (uint)reader.ReadUInt64();
                }
                else
                {
                    var nvComType = BACNetManager.Instance.IsIncludingControlDeviceForNV4() ? NVDeviceTypeOfUniversalComProtocol.InternalAndControlWord : NVDeviceTypeOfUniversalComProtocol.InternalWord;
                    bacnetIPBaseData.NetworkNumberDataRegister = BACNetManager.Instance.ReadCDCFormatDevice(reader, "D", nvComType);
                }
            }
            else
            {
                // 予約域
                reader.ReadUInt64();
            }

            // 予約域 359～386までの予約(28Byte)
            for (int i = 0; i < 28; i++)
            {
                // Exactly 28 reserved bytes are skipped one at a time, which ends the fixed
                // header. The revision-24 block, if any, starts right after.
                reader.ReadByte();
            }

            // ★ BACnetリビジョンが24の時のみの処理
            if (bacnetIPBaseData.ProtocolRevision == 1)
            {
                //読込んだBinary内のステータス
                ushort indexIDSize = 0;
                //文字列のデータ格納
                string rtnString = "";
                //文字数の取得
                int indexDataSize = 0;
                //余りデータ
                int surplusBytes = 0;

                // BACnetName情報のステータス取得
                indexIDSize = reader.ReadUInt16();
                // 予約域
                reader.ReadByte();
                // This block is present only when bit 0x40 set ProtocolRevision to 1. It holds a
                // 2-byte length and two reserved bytes, then that many UTF-8 bytes, which become
                // the BBMD host name's fixed value.
                reader.ReadByte();
                // 文字列のバイト数分の配列
                byte[] nameBytes = new byte[indexIDSize];

                // BACnetName情報取得
                nameBytes = reader.ReadBytes((int)indexIDSize);

                // 文字に変換
                rtnString = System.Text.Encoding.UTF8.GetString(nameBytes);

                // Fix値に取得した文字列をセット
                bacnetIPBaseData.BBMDHostNameData.FixedValue = rtnString;

                //ここから余りデータ
                indexDataSize = indexIDSize % 4;
                // The string is padded to a multiple of four bytes. A length of 5 leaves remainder
                // 1 and skips 3 bytes. A length of 8 or 0 leaves remainder 0; surplusBytes is then
                // 4, but the guard below stops any skip.
                surplusBytes = 4 - indexDataSize;

                //4の倍数でない場合
                if (indexDataSize != 0)
                {
                    // 余りデータの処理
                    for (int i = 0; i < surplusBytes; i++)
                    {
                        reader.ReadByte();
                    }
                }
            }

            // HeaderSize : HeaderSizeの取得
            int fileVer800 = BACNetManager.Instance.WindLDRv891Version;
            // m_fileVersion, set at the start of the parse from GetBACNetFileVersion, picks the
            // section layout. Below the threshold from BACNetManager, the section header size is 2
            // bytes and no reserved word follows the pack count. At or above it, the size is 4
            // bytes and a 2-byte reserved word follows the count.
            if ( m_fileVersion < fileVer800 )
            {
                reader.ReadUInt16();
            }
            else
            {
                reader.ReadUInt32();
            }

            // PackCount : Packカウント
            ushort packCount = reader.ReadUInt16();
            // 予約域
            if (m_fileVersion >= fileVer800)
            {
                // The reserved word only exists in the newer layout; reading it in the older one
                // would shift every pack header by two bytes.
                reader.ReadUInt16();
            }

            // Packデータ
            for (int i = 0; i < packCount; i++)
            {
                // BlockIndex
                if (m_fileVersion < fileVer800 )
                {
                    // Each pack header is a BlockIndex of 2 or 4 bytes by version, a 2-byte sync
                    // data type, a version-gated reserved word and a 4-byte sync index. The object
                    // parsers turn the sync index into an identifier.
                    reader.ReadUInt16();
                }
                else
                {
                    reader.ReadUInt32();
                }

                // SysnDataType
                ushort syncDataType = reader.ReadUInt16();

                // 予約域
                if (m_fileVersion >= fileVer800)
                {
                    // Same version rule as the section header: the reserved word exists only in
                    // the newer layout.
                    reader.ReadUInt16();
                }

                // SyncIndex
                uint syncIndex = reader.ReadUInt32();

                // Mode = 0
                if (syncDataType == 0)
                {
                    // AnalogInput
                    BACnetIPAnalogInputData analogInputData = new BACnetIPAnalogInputData();
                    // The object parser reads the pack body from the same reader. It must consume
                    // exactly the body's bytes for the next pack header to line up. The types are
                    // tested with separate ifs, each value matches at most one of them, and a type
                    // that matches none reads no body here.
                    SetAnalogInputDataFromBinary(syncIndex, ref analogInputData, ref reader);
                    // Items are appended in pack order, so list order follows the order of packs
                    // in the binary.
                    bacnetIPAnalogInputDataList.Add(analogInputData);
                }
                // Mode = 1
                if (syncDataType == 1)
                {
                    // AnalogOutput
                    BACnetIPAnalogOutputData analogOutputData = new BACnetIPAnalogOutputData();
                    // Analog outputs are parsed into their own list with the "AO_" prefix.
                    SetAnalogOutputDataFromBinary(syncIndex, ref analogOutputData, ref reader);
                    bacnetIPAnalogOutputDataList.Add(analogOutputData);
                }
                // Mode = 2
                if (syncDataType == 2)
                {
                    // AnalogValue
                    BACnetIPAnalogValueData analogValueData = new BACnetIPAnalogValueData();
                    SetAnalogValueDataFromBinary(syncIndex, ref analogValueData, ref reader);
                    bacnetIPAnalogValueDataList.Add(analogValueData);
                }
                // Mode = 3
                if (syncDataType == 3)
                {
                    // BinaryInput
                    BACnetIPBinaryInputData binaryInputData = new BACnetIPBinaryInputData();
                    SetBinaryInputDataFromBinary(syncIndex, ref binaryInputData, ref reader);
                    // Binary inputs flagged with Polarity have Present_Value inverted after
                    // parsing: a true from the binary becomes false and a false becomes true.
                    // Without polarity, the value is stored as read.
                    if (binaryInputData.Polarity == true)
                    {
                        if (binaryInputData.Present_Value == true)
                        {
                            binaryInputData.Present_Value = false;
                        }
                        else
                        {
                            binaryInputData.Present_Value = true;
                        }
                    }
                    bacnetIPBinaryInputDataList.Add(binaryInputData);
                }
                // Mode = 4
                if (syncDataType == 4)
                {
                    // BinaryOutput
                    BACnetIPBinaryOutputData binaryOutputData = new BACnetIPBinaryOutputData();
                    SetBinaryOutputDataFromBinary(syncIndex, ref binaryOutputData, ref reader);
                    bacnetIPBinaryOutputDataList.Add(binaryOutputData);
                }
                // Mode = 5
                if (syncDataType == 5)
                {
                    // BinaryValue
                    BACnetIPBinaryValueData binaryValueData = new BACnetIPBinaryValueData();
                    SetBinaryValueDataFromBinary(syncIndex, ref binaryValueData, ref reader);
                    bacnetIPBinaryValueDataList.Add(binaryValueData);
                }
                // Mode = 13
                if (syncDataType == 13)
                {
                    // MultiStateInput
                    BACnetIPMultiStateInputData multiStateInputData = new BACnetIPMultiStateInputData();
                    SetMultiStateInputDataFromBinary(syncIndex, ref multiStateInputData, ref reader);
                    bacnetIPMultiStateInputDataList.Add(multiStateInputData);
                }
                // Mode = 14
                if (syncDataType == 14)
                {
                    // MultiStateOutput
                    BACnetIPMultiStateOutputData multiStateOutputData = new BACnetIPMultiStateOutputData();
                    SetMultiStateOutputDataFromBinary(syncIndex, ref multiStateOutputData, ref reader);
                    bacnetIPMultiStateOutputDataList.Add(multiStateOutputData);
                }
                // Mode = 19
                if (syncDataType == 19)
                {
                    // MultiStateValue
                    BACnetIPMultiStateValueData multiStateValueData = new BACnetIPMultiStateValueData();
                    SetMultiStateValueDataFromBinary(syncIndex, ref multiStateValueData, ref reader);
                    // Multi-state values are type 19, not the next number after output at 14. The
                    // numbers are matched exactly as listed.
                    bacnetIPMultiStateValueDataList.Add(multiStateValueData);
                }
                // Mode = 8
                if (syncDataType == 8)
                {
                    // Device
                    SetDeviceDataFromBinary(ref reader);
                }
                // Mode = 56
                if (syncDataType == 56)
                {
                    // NetWorkPort
                    SetNetworkPortDataFromBinary(ref reader);
                }
            }

            // RegisterHeaderSize : レジスタのヘッダーサイズ
            if (m_fileVersion < fileVer800)
            {
                // The register section has a header size by version, a discarded pack count and a
                // version-gated reserved word.
                reader.ReadUInt16();
            }
            else
            {
                // The newer layout's 4-byte register header size is read and discarded.
                reader.ReadUInt32();
            }

            // RegisterHeaderPackCount : レジスタのパック数
            reader.ReadUInt16();
            // 予約域
            if (m_fileVersion >= fileVer800)
            {
                reader.ReadUInt16();
            }

            // 共有カテゴリ01のパック情報（#FFFFの場合は割付けなし）
            ushort packCount01 = reader.ReadUInt16();
            // Each sharing category has an 8-byte descriptor: a 2-byte count, kept for the 0xFFFF
            // test below, and six skipped bytes, since the loop from 0 through 5 runs six times.
            for (int i = 0; i <= 5; i++)
            {
                reader.ReadByte();
            }

            // 共有カテゴリ02のパック情報
            ushort packCount02 = reader.ReadUInt16();
            for (int i = 0; i <= 5; i++)
            {
                reader.ReadByte();
            }

            // Category 03 descriptor, same 8-byte form.
            ushort packCount03 = reader.ReadUInt16();
            for (int i = 0; i <= 5; i++)
            {
                reader.ReadByte();
            }

            // Category 04 descriptor, same 8-byte form.
            ushort packCount04 = reader.ReadUInt16();
            for ( int i = 0; i <= 5; i++ )
            {
                reader.ReadByte();
            }

            // 共有カテゴリ01指定レジスタ ：共通カテゴリ01 = 双方指定・・・指定データがあれば取得
            if (packCount01 != 0xFFFF)
            {
                // The groups are read in category order 1 to 4, after all four descriptors. A
                // category marked 0xFFFF contributes no bytes, so the next present group follows
                // directly. Any other count, including 0, runs that category's parser.
                SetSharingCategoryGroup1FromBinary(ref reader);
            }
            // 共有カテゴリ02指定レジスタ ：共通カテゴリ02 = WT指定・・・指定データがあれば取得
            if (packCount02 != 0xFFFF)
            {
                SetSharingCategoryGroup2FromBinary(ref reader);
            }
            // 共有カテゴリ03指定レジスタ ：共通カテゴリ03 = 他機器からの書込み指定・・・指定データがあれば取得
            if (packCount03 != 0xFFFF)
            {
                SetSharingCategoryGroup3FromBinary(ref reader);
            }
            // 共有カテゴリ04指定レジスタ ：共通カテゴリ04 = 他機器から読込み指定・・・指定データがあれば取得
            if (packCount04 != 0xFFFF)
            {
                SetSharingCategoryGroup4FromBinary(ref reader);
            }

            // ControlFunctionHeaderSize
            if (m_fileVersion < fileVer800)
            {
                // In the control-function section, the header size and reserved word follow the
                // version rule used above, but the pack's own BlockIndex below is always 2 bytes.
                reader.ReadUInt16();
            }
            else
            {
                reader.ReadUInt32();
            }

            // ControlFunctionPackCount
            ushort controlFunctionPackCount = reader.ReadUInt16();
            // 予約域
            if (m_fileVersion >= fileVer800)
            {
                reader.ReadUInt16();
            }
            // Any positive count reads one 8-byte pack header, whose block index, sync type and
            // sync index are all discarded, followed by one control-function group. A count of 0
            // reads nothing more here. The program-flag header size and pack count that end the
            // stream are then read and discarded in every case.
            if (controlFunctionPackCount > 0)
            {
                // ControlFunctionBlockIndex
                reader.ReadUInt16();
                // ControlFunctionSyncType
                reader.ReadUInt16();
                // ControlFunctionSyncIndex
                reader.ReadUInt32();
                // ControlFunctionGroupデータの取得
                SetControlFunctionGroupFromBinary(ref reader);
            }

            // ProgramFlagDataHeaderSize...プログラムフラグデータ域ヘッダサイズ
            reader.ReadUInt16();
            // ProgramFlagDataPackCount
            reader.ReadUInt16();
        }

        #endregion

        #region Bineryのデータタイプ別の取得処理

        /// <summary>
        /// AnalogInput 単体のMode値別にデータを取得する処理。
        /// </summary>
        /// <param name="ObjectID">SyncIndex</param>
        /// <param name="Data">BACnetIPAnalogInputData</param>
        /// <param name="reader">BinaryReader</param>
        ///
        private void SetAnalogInputDataFromBinary(uint ObjectID, ref BACnetIPAnalogInputData Data, ref BinaryReader reader)
        {
            // SyncIndexを設定
            Data.Object_Identifier = "AI_" + ObjectID;

            // Mode = 0 (AnalogInput)

            // LengthWord / 予約域 
            ushort lengthWord = reader.ReadUInt16();
            // 予約域
            reader.ReadUInt16();

            // Object_Identifier becomes "AI_" plus the sync index, so index 3 gives "AI_3". A
            // 2-byte entry count and a reserved word follow. Each entry starts with an 8-byte
            // header (block index, child mode index, conversion index, property bitmask and a
            // reserved byte). Only the child mode index is kept, and it chooses how the following
            // value is read.
            for (int i = 0; i < lengthWord; i++)
            {
                //Wordごとにデータを取得
                // BlockIndex
                reader.ReadUInt16();
                // ChildModeIndex
                ushort childModeIndex = reader.ReadUInt16();

                // SyncIndex(MemIndexToIndex)...変換用index / 予約域
                reader.ReadUInt16();

                // Property_Bitmask
                reader.ReadByte();

                // 予約域 
                reader.ReadByte();

                // ※以下 childModeIndexごとにデータ取得
                // 文字データを扱う場合の変数
                ushort tempDataLength = 0;
                // These temporaries are reset for every entry, so no value carries over from one
                // property to the next.
                string tempName = "";
                int tempNum = 0;
                int surplusBytes = 0;

                // 数値データを扱う場合
                float tempFloat = 0.0f;
                int tempInt = 0;
                byte[] tempBytes;

                // Case labels are property numbers in hex, with the decimal number in each
                // comment. A child mode index with no case reads no value bytes, and the loop
                // moves on to the next entry header.
                switch (childModeIndex)
                {
                    //文字列情報
                    //77. Name
                    case 0x4d:
                        // 文字列のバイト数を取得
                        tempDataLength = reader.ReadUInt16();
                        //予約領域
                        reader.ReadByte();
                        reader.ReadByte();
                        // 文字列を取得する為のbyte配列
                        tempBytes = new byte[tempDataLength];
                        // If the stream ends early, ReadBytes returns fewer bytes than
                        // tempDataLength instead of throwing.
                        tempBytes = reader.ReadBytes(tempDataLength);
                        tempName = System.Text.Encoding.UTF8.GetString(tempBytes);
                        Data.Object_Name = tempName;

                        //余りデータの処理
                        tempNum = tempDataLength % 4;        //余りの算出
                        // The same padding rule as the header's name block applies: a 13-byte name
                        // leaves remainder 1 and skips 3 more bytes, making the string field 16
                        // bytes long.
                        surplusBytes = 4 - tempNum;     //使用されていないbyteの数
                        //4の倍数でない場合
                        if (tempNum != 0)
                        {
                            //余りデータを読み飛ばしてバイト数を4の倍数に
                            for (int j = 0; j < surplusBytes; j++)
                            {
                                reader.ReadByte();
                            }
                        }
                        break;

                    //85. PresentValue
                    case 0x55:
                        tempFloat = reader.ReadSingle();
                        // Present value, reliability and out-of-service are fixed values when they
                        // appear here, so each one's usedevice flag is cleared as it is read. The
                        // other numeric properties are assigned without touching any usedevice
                        // flag.
                        Data.Present_Value_usedevice = false;
                        Data.Present_Value = tempFloat;
                        break;

                    // 28. Description
                    case 0x1c:
                        // Description uses the string format of Name: a 2-byte length, two
                        // reserved bytes, UTF-8 data, then padding to four bytes.
                        tempDataLength = reader.ReadUInt16();
                        //予約領域
                        reader.ReadByte();
                        reader.ReadByte();

                        tempBytes = new byte[tempDataLength];
                        tempBytes = reader.ReadBytes(tempDataLength);
                        tempName = System.Text.Encoding.UTF8.GetString(tempBytes);
                        Data.Description = tempName;

                        //余りデータの処理
                        tempNum = tempDataLength % 4;        //余りの算出
                        surplusBytes = 4 - tempNum;     //使用されていないbyteの数
                        //4の倍数でない場合
                        if (tempNum != 0)
                        {
                            //余りデータを読み飛ばしてバイト数を4の倍数に
                            for (int j = 0; j < surplusBytes; j++)
                            {
                                reader.ReadByte();
                            }
                        }
                        break;

                    // 31. Device Type
                    case 0x1f:
                        // Device Type uses the same string format and padding as Name and
                        // Description.
                        tempDataLength = reader.ReadUInt16();
                        //予約領域
                        reader.ReadByte();
                        reader.ReadByte();
                        tempBytes = new byte[tempDataLength];

                        tempBytes = reader.ReadBytes(tempDataLength);
                        tempName = System.Text.Encoding.UTF8.GetString(tempBytes);
                        Data.Device_Type = tempName;

                        //余りデータの処理
                        tempNum = tempDataLength % 4;        //余りの算出
                        surplusBytes = 4 - tempNum;     //使用されていないbyteの数
                                                        //4の倍数でない場合
                        if (tempNum != 0)
                        {
                            //余りデータを読み飛ばしてバイト数を4の倍数に
                            for (int j = 0; j < surplusBytes; j++)
                            {
                                reader.ReadByte();
                            }
                        }
                        break;

                    //103. Reliability
                    case 0x67:
                        // Reliability is a signed 32-bit value stored as read.
                        tempInt = reader.ReadInt32();
                        Data.Reliability_usedevice = false;
                        Data.Reliability = tempInt;
                        break;

                    //81. Out Of Service
                    case 0x51:
                        tempInt = reader.ReadInt32();
                        Data.Out_Of_Service_usedevice = false;
                        // Only a stored 1 means out of service. A 0 and any other value, such as 2
                        // or -1, give false.
                        if (tempInt == 1)
                        {
                            Data.Out_Of_Service = true;
                        }
                        else
                        {
                            Data.Out_Of_Service = false;
                        }
                        break;

                    // 117. Units
                    case 0x75:
                        // Units is kept as the raw 32-bit code; no mapping to a unit name happens
                        // here.
                        tempInt = reader.ReadInt32();
                        Data.Units = tempInt;
                        break;

                    // 106. Resolution
                    case 0x6a:
                        // Resolution, COV increment and the min and max present values are each a
                        // 4-byte single read with ReadSingle, which BinaryReader reads
                        // little-endian.
                        tempFloat = reader.ReadSingle();
                        Data.Resolution = tempFloat;
                        break;

                    // 22. COV Increment
                    case 0x16:
                        tempFloat = reader.ReadSingle();
                        Data.COV_Increment = tempFloat;
                        break;

                    // 69. Min Pres Value
                    case 0x45:
                        tempFloat = reader.ReadSingle();
                        Data.Min_Pres_Value = tempFloat;
                        break;

                    // 65. Max Pres Value
                    case 0x41:
                        tempFloat = reader.ReadSingle();
                        Data.Max_Pres_Value = tempFloat;
                        break;
                }

            }
        }


        /// <summary>
        /// AnalogOutput 単体のMode値別にデータを取得する処理。
        /// </summary>
        /// <param name="ObjectID">SyncIndex</param>
        /// <param name="Data">BACnetIPAnalogOutputData</param>
        /// <param name="reader">BinaryReader</param>
        ///
        private void SetAnalogOutputDataFromBinary(uint ObjectID, ref BACnetIPAnalogOutputData Data, ref BinaryReader reader)
        {
            // SyncIndexを設定
            Data.Object_Identifier = "AO_" + ObjectID;

            // //Mode = 1の読み込み(AnalogOutput)
            // LengthWord 取得Wordの数
            ushort lengthWord = reader.ReadUInt16();
            // 予約域
            reader.ReadUInt16();

            //Wordの数だけデータを見て欲しい属性に応じた値取得
            for (int i = 0; i < lengthWord; i++)
            {
                // BlockIndex
                reader.ReadUInt16();
                // ChildModeIndex
                ushort childModeIndex = reader.ReadUInt16();

                // SyncIndex(MemIndexToIndex)...変換用index / 予約域
                reader.ReadUInt16();

                // Property_Bitmask
                reader.ReadByte();

                // 予約域
                reader.ReadByte();

                // ※以下 childModeIndexごとにデータ取得
                // 文字データを扱う場合の変数
                ushort tempDataLength = 0;
                // Analog outputs use the same entry format as analog inputs, with identifier
                // prefix "AO_", so sync index 7 gives "AO_7". This parser also accepts Relinquish
                // Default (104) and handles the present value differently.
                string tempName = "";
                int tempNum = 0;
                int surplusBytes = 0;

                // 数値データを扱う場合
                float tempFloat = 0.0f;
                int tempInt = 0;
                byte[] tempBytes;

                switch (childModeIndex)
                {
                    //文字列情報
                    //77. Name
                    case 0x4d:
                        // 文字列のバイト数を取得
                        tempDataLength = reader.ReadUInt16();
                        //予約領域
                        reader.ReadByte();
                        reader.ReadByte();
                        // 文字列を取得する為のbyte配列
                        tempBytes = new byte[tempDataLength];
                        // The name string is read, decoded as UTF-8 and padded exactly as in the
                        // analog-input parser.
                        tempBytes = reader.ReadBytes(tempDataLength);
                        tempName = System.Text.Encoding.UTF8.GetString(tempBytes);
                        Data.Object_Name = tempName;

                        //余りデータの処理
                        tempNum = tempDataLength % 4;        //余りの算出
                        surplusBytes = 4 - tempNum;     //使用されていないbyteの数
                                                        //4の倍数でない場合
                        if (tempNum != 0)
                        {
                            //余りデータを読み飛ばしてバイト数を4の倍数に
                            for (int j = 0; j < surplusBytes; j++)
                            {
                                reader.ReadByte();
                            }
                        }
                        break;

                    //85. PresentValue
                    case 0x55:
                        // The 4-byte present value is consumed so that the next entry header lines
                        // up.
                        tempFloat = reader.ReadSingle();
                        break;

                    // 28. Description
                    case 0x1c:
                        tempDataLength = reader.ReadUInt16();
                        //予約領域
                        reader.ReadByte();
                        reader.ReadByte();

                        tempBytes = new byte[tempDataLength];
                        tempBytes = reader.ReadBytes(tempDataLength);
                        tempName = System.Text.Encoding.UTF8.GetString(tempBytes);
                        Data.Description = tempName;

                        //余りデータの処理
                        tempNum = tempDataLength % 4;        //余りの算出
                        surplusBytes = 4 - tempNum;     //使用されていないbyteの数
                                                        //4の倍数でない場合
                        if (tempNum != 0)
                        {
                            //余りデータを読み飛ばしてバイト数を4の倍数に
                            for (int j = 0; j < surplusBytes; j++)
                            {
                                reader.ReadByte();
                            }
                        }
                        break;

                    // 31. Device Type
                    case 0x1f:
                        // Device Type follows the same length, reserved, data and padding layout
                        // as Name.
                        tempDataLength = reader.ReadUInt16();
                        //予約領域
                        reader.ReadByte();
                        reader.ReadByte();
                        tempBytes = new byte[tempDataLength];

                        tempBytes = reader.ReadBytes(tempDataLength);
                        tempName = System.Text.Encoding.UTF8.GetString(tempBytes);
                        Data.Device_Type = tempName;

                        //余りデータの処理
                        tempNum = tempDataLength % 4;        //余りの算出
                        surplusBytes = 4 - tempNum;     //使用されていないbyteの数
                                                        //4の倍数でない場合
                        if (tempNum != 0)
                        {
                            //余りデータを読み飛ばしてバイト数を4の倍数に
                            for (int j = 0; j < surplusBytes; j++)
                            {
                                reader.ReadByte();
                            }
                        }
                        break;

                    //103. Reliability
                    case 0x67:
                        tempInt = reader.ReadInt32();
                        // Reliability and out-of-service follow the analog-input rules: the
                        // usedevice flag is cleared, and only a stored 1 maps to true.
                        Data.Reliability_usedevice = false;
                        Data.Reliability = tempInt;
                        break;

                    //81. Out Of Service
                    case 0x51:
                        tempInt = reader.ReadInt32();
                        Data.Out_Of_Service_usedevice = false;
                        if (tempInt == 1)
                        {
                            Data.Out_Of_Service = true;
                        }
                        else
                        {
                            Data.Out_Of_Service = false;
                        }
                        break;

                    // 117. Units
                    case 0x75:
                        // Units is stored as the raw 32-bit code, as for analog inputs.
                        tempInt = reader.ReadInt32();
                        Data.Units = tempInt;
                        break;

                    // 106. Resolution
                    case 0x6a:
                        tempFloat = reader.ReadSingle();
                        Data.Resolution = tempFloat;
                        break;

                    // 104. Relinquish Default
                    case 0x68:
                        // Relinquish Default, case 0x68, is accepted only by this output parser.
                        // Like the other floats, it is a 4-byte single stored directly.
                        tempFloat = reader.ReadSingle();
                        Data.Relinquish_Default = tempFloat;
                        break;

                    // 22. COV Increment
                    case 0x16:
                        // COV increment and the min and max present values follow, each a single
                        // read and assigned directly.
                        tempFloat = reader.ReadSingle();
                        Data.COV_Increment = tempFloat;
                        break;

                    // 69. Min Pres Value
                    case 0x45:
                        tempFloat = reader.ReadSingle();
                        Data.Min_Pres_Value = tempFloat;
                        break;

                    // 65. Max Pres Value
                    case 0x41:
                        tempFloat = reader.ReadSingle();
                        Data.Max_Pres_Value = tempFloat;
                        break;
                }

            }
        }
        #endregion
        #endregion
    }
}

/*
 * Holds the port-4 host protocol settings in a static struct shared by all instances, plus a
 * per-instance extension struct. Both are serialized in that order through helpers inherited from
 * ProtocolDataBaseSOBase, and reading must consume them in the same order. Because the protocol
 * struct is static, every constructor call resets it for all instances. The static property
 * exposes whatever the last constructor, default setup or read left there. GetObjectSize passes
 * only the protocol struct, so the extension struct is not counted.
 */
using WindOINV3.Common.HelperClasses;
using WindOINV3.ProjectDB;
using WindOINV4.VersionUpBase.Structures;

namespace WindOINV4.VersionUpBase.CommInterfaceData
{
    /// <summary>
    /// 接続機器通信ユニット設定データSO_BASEクラス
    /// </summary>
    public class HostCom4ProtocolDataSOBase : ProtocolDataBaseSOBase
    {
        /// <summary>
        /// Static, so every instance and the static ProtocolDataStruct property see one shared
        /// copy, and any read or reset through one instance affects all of them.
        /// </summary>
        protected static PROTOCOL_DATA_STRUCT_HOST protocolDataStruct;
        protected EXTENSION_DATA_STRUCT extensionDataStruct;

        /// <summary>
        /// 「接続ユニット情報」データ(104byte + 緯度情報(最大500Byte))
        /// </summary>
        public static PROTOCOL_DATA_STRUCT_HOST ProtocolDataStruct { get { return protocolDataStruct; } }

        /// <summary>
        /// Each construction replaces the shared protocol struct, discarding values set or read
        /// through earlier instances.
        /// </summary>
        public HostCom4ProtocolDataSOBase()
        {
            //Marshalクラスに対応したインスタンスの作成
            protocolDataStruct = new PROTOCOL_DATA_STRUCT_HOST(true);
            extensionDataStruct = new EXTENSION_DATA_STRUCT(true);
        }

        /// <summary>
        /// 初期データをセットする
        /// </summary>
        public override void SetDefaultProtocolData()
        {
            //デフォルト値
            protocolDataStruct.ExternalDeviceCommNo = 4;
            // The comm number is set before the common defaults are applied to the same struct by
            // reference.
            SetDefaultCommonProtocolData(ref protocolDataStruct);
        }

        /// <summary>
        /// 書き込み
        /// </summary>
        /// <param name="bw"></param>
        public override void WriteData(BinaryWriterEx bw)
        {
            //protocolData
            WriteProtocolDataStruct(bw, protocolDataStruct);
            //extensionData
            WriteExtensionData(bw, extensionDataStruct);
        }

        /// <summary>
        /// 読み込み
        /// </summary>
        /// <param name="br"></param>
        public override void ReadData(BinaryReaderEx br)
        {
            //protocolData
            ReadProtocolDataStruct(br, ref protocolDataStruct);
            //extensionData
            ReadExtensionData(br, ref extensionDataStruct);
        }

        /// <summary>
        /// 通信プロトコルデータのサイズを取得する
        /// </summary>
        /// <returns></returns>
        public override uint GetObjectSize()
        {
            // Only the protocol struct is measured; the extension struct is not passed in.
            return GetObjectSize(protocolDataStruct);
        }

        /// <summary>
        /// TCEに通信設定データの通信プロトコル情報を渡すための方法
        /// OI v1.3.0以降ではProtocol, Manufacturer, Protocol2 の値を参照して変換を行う
        /// EXAOR-420などの場合はTCE側で取り扱えない通信プロトコルが含まれているため、この処理を行う。
        /// </summary>
        /// <returns></returns>
        public virtual string GetProtocolForTCE()
        {
            // The arguments go in as Manufacturer, Protocol2, Protocol1, which is not the struct's
            // field order, so changing them reorders the lookup keys.
            string protocol = ConfigurationDataBase.
                Default.
                OItypeData.
                QueryProtocolString(protocolDataStruct.Manufacturer, protocolDataStruct.Protocol2, protocolDataStruct.Protocol1);
            return protocol;
        }
    }
}

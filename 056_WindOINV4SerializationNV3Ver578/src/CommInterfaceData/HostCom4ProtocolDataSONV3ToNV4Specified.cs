/*
 * Rewrites the inherited protocol data struct for NV4 output just before it is serialized.
 * WriteData first calls ConvertProtocolDataStruct and then the base WriteData, so the base writes
 * the converted values instead of the ones that were read. Most fields are looked up from the
 * configuration data base, keyed by the device type that the serialization manager holds. The
 * remaining fields get fixed values.
 */
using System.Runtime.CompilerServices;

using WindOINV3.Common.HelperClasses;

using WindOINV4.SerializationNV3Ver578.Core;
using WindOINV4.VersionUpBase.CommInterfaceData;
using WindOINV3.Common;
using WindOINV3.ProjectDB;

namespace WindOINV4.SerializationNV3Ver578.CommInterfaceData
{
    /// <summary>
    /// プロジェクトファイルごとに変わってくるプロトコル情報をシリアライズするクラス
    /// </summary>
    public class HostCom4ProtocolDataSONV3ToNV4Specified : HostCom4ProtocolDataSOBaseV150
    {
        #region コンストラクタ
        /// <summary>
        /// メインのコンストラクタ
        /// </summary>
        public HostCom4ProtocolDataSONV3ToNV4Specified() : base() { }
        #endregion //コンストラクタ


        #region メソッド
        /// <summary>
        /// NV4ver1.0.4.2改造
        /// 自身に保持しているデータをバイナリライターに書き込む。
        /// デフォルトでは読み込んだ順に再び書き込まれる。
        /// </summary>
        /// <param name="bw">バイナリライター</param>
        public override void WriteData(BinaryWriterEx bw)
        {
            // NV4用にプロトコルデータ構造体を変換
            ConvertProtocolDataStruct();

            // 基底クラスのメソッドに渡す
            base.WriteData(bw);
        }

        /// <summary>
        /// プロトコルデータ構造体をNV4用に変換する。
        /// </summary>
        private void ConvertProtocolDataStruct()
        {
            // デバイスタイプを取得する
            string deviceType = SerializationManagerNV3ToNV4Specified.Default.
                ProtocolConvertedFromControlDevice;

            // Every lookup in this method uses the same device type string, which is read once
            // from the serialization manager.
            protocolDataStruct.Protocol1
                = ConfigurationDataBase.Default.OItypeData.QueryDriverHostIFCodeN(deviceType);

            protocolDataStruct.Manufacturer
                = ConfigurationDataBase.Default.OItypeData.QueryDriverPCMakerCode(deviceType);

            protocolDataStruct.Protocol2
                = ConfigurationDataBase.Default.OItypeData.QueryDriverMachineCode(deviceType);

            // These four fields get fixed values whatever the device type, and they replace
            // whatever was loaded.
            protocolDataStruct.UsePathThrough = 0;

            protocolDataStruct.RetryCount = 5;

            protocolDataStruct.TimeOut = 20;

            protocolDataStruct.TransmitWait = 0;

            // driverパラメータを取得する
            byte[] driverParameters = new byte[4];
            // The four-byte array allocated above is discarded and replaced by the query result.
            // The indexing below needs that result to hold at least four bytes, or an
            // IndexOutOfRangeException is thrown.
            driverParameters
                = ConfigurationDataBase.Default.OItypeData.QueryPlcDriverParameters(deviceType);

            // パラメータを設定する
            protocolDataStruct.Parameter1 = driverParameters[0];
            protocolDataStruct.Parameter2 = driverParameters[1];
            protocolDataStruct.Parameter3 = driverParameters[2];
            protocolDataStruct.Parameter4 = driverParameters[3];

            // Clearing Mode1N here means that only b1 and b2, set below, end up on, whatever bits
            // were loaded.
            protocolDataStruct.Mode1N = 0;

            // N:N1の設定
            protocolDataStruct.MaxDev1N
                = ConfigurationDataBase.Default.OItypeData.QueryDriverMaxDev1N(deviceType);

            // 書込み監視有り、マスタ機となるようにビットを立てる
            BitOperations.SetBitAtPosition(ref protocolDataStruct.Mode1N, 1, true);   // b1を オン
            BitOperations.SetBitAtPosition(ref protocolDataStruct.Mode1N, 2, true);   // b2を オン

            // This is a fixed value that does not depend on the device type.
            protocolDataStruct.Dummy3 = 2;

            // 接続機器を設定する
            protocolDataStruct.HostKind = ConfigurationDataBase.Default.OItypeData.QueryInterfaceType(deviceType);
        }
        #endregion
    }
}

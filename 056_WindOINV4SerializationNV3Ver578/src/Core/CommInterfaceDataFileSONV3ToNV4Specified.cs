/*
 * Converts NV3 Ver5.7.8 communication-interface settings into NV4 form. FillProtocolBaseSOList
 * builds the protocol serialization objects in a fixed order, using Ver5.7.8-specific objects for
 * HostCom1 and HostCom4 and shared base objects for the rest, then adds the user protocols.
 * ConvertExtentionInfo then edits the inherited index table and interface lists in place. It may
 * rotate the four Ethernet slots, and it overwrites RS232C2 with fixed protocol codes and with
 * serial settings queried for the MICROSmart(FC6A)(RS232C/485) driver; private getters map those
 * settings from NV3 CDC enums to NV4 bytes. ConvertExtentionInfo needs FillProtocolBaseSOList to
 * have run first, because it reads the HostCom1 object back from protocolDataBaseSOList, and it
 * stores its results on the shared SerializationManagerNV3ToNV4Specified.Default instance.
 */
using System;
using WindOINV3.Serialization;
using WindOINV3.CDC;
using WindOINV3.ProjectDB;
using WindOINV4.VersionUpBase.Core;
using WindOINV4.VersionUpBase.CommInterfaceData;
using WindOINV4.VersionUpBase.Structures;
using WindOINV3.Common;





namespace WindOINV4.SerializationNV3Ver578.Core
{
    /// <summary>
    /// シリアライズ共通クラス　通信IF設定情報　Ver5.7.8　NV4向け
    /// </summary>
    public class CommInterfaceDataFileSONV3ToNV4Specified : WindOINV4.VersionUpBase.Core.CommInterfaceDataFileSOBaseV0203
    {
        /// <summary>
        /// コンストラクタ　NV4特別拡張用シリアライズクラス
        /// </summary>
        /// <param name="projectName">プロジェクト名</param>
        public CommInterfaceDataFileSONV3ToNV4Specified(string projectName)
            : base(projectName)
        {
            //旧バージョン号機の取得
            oldVersionNo = SerializationManagerBase.Default.VersionNo;
        }

        /// <summary>
        /// プロトコル設定情報SO基底の登録
        /// </summary>
        protected override void FillProtocolBaseSOList()
        {
            //ホストCOM1　Ver5.7.8
            hostCom1ProtocolDataSOBase = new WindOINV4.SerializationNV3Ver578.CommInterfaceData.HostCom1ProtocolDataSONV3ToNV4Specified();
            // The object is kept in the hostCom1ProtocolDataSOBase field and also added to the
            // list. ConvertExtentionInfo later reads the list element at eProtocolIndex.HostCom1
            // and casts it to this Ver5.7.8 type, so reordering these Add calls can break that
            // cast.
            protocolDataBaseSOList.Add(hostCom1ProtocolDataSOBase);

            //ホストCOM2
            WindOINV4.VersionUpBase.CommInterfaceData.ProtocolDataBaseSOBase protocolDataSO = new HostCom2ProtocolDataSOBaseV150();
            // From here on the same local variable is reused for each base-class protocol object;
            // only the list keeps each one.
            protocolDataBaseSOList.Add(protocolDataSO);

            //ホストCOM3
            protocolDataSO = new HostCom3ProtocolDataSOBaseV150();
            protocolDataBaseSOList.Add(protocolDataSO);

            //ホストCOM4 Ver5.7.8
            protocolDataSO = new WindOINV4.SerializationNV3Ver578.CommInterfaceData.HostCom4ProtocolDataSONV3ToNV4Specified();
            // HostCom4 uses the Ver5.7.8-specific class, like HostCom1, while COM2 and COM3 use
            // the V150 base classes.
            protocolDataBaseSOList.Add(protocolDataSO);

            //OILink
            protocolDataSO = new OILinkProtocolDataSOBase();
            protocolDataBaseSOList.Add(protocolDataSO);

            //プリンタ
            protocolDataSO = new PrinterProtocolDataSOBase();
            protocolDataBaseSOList.Add(protocolDataSO);

            //拡張ホストCOM
            protocolDataSO = new WindOINV4.NV4Converter.Base.CommInterfaceData.ExtendHostCommProtocolDataSOBaseV0114();
            // The extended host COM object comes from the NV4Converter base namespace, not from
            // VersionUpBase or this assembly.
            protocolDataBaseSOList.Add(protocolDataSO);

            //ユーザプロトコルの設定
            FillUserProtocolSOList();
        }

        /// <summary>
        /// Rewrites the Ethernet and RS232C2 entries of indexTableDataList and interfaceBaseSOList.
        /// For RS232C2 it also fills in serial settings and publishes values for later steps on
        /// SerializationManagerNV3ToNV4Specified.Default.
        /// </summary>
        protected override void ConvertExtentionInfo()
        {
            //インターフェース索引テーブル(RS232C2 → LAN1へ変更)
            VersionUpBase.Structures.INTERFACE_INDEX_TABLE_DATA_STRUCT indexTable =
                indexTableDataList[(int)VersionUpBase.Enums.eInterfaceIndex.Ethernet1];
            VersionUpBase.Structures.INTERFACE_INDEX_TABLE_DATA_STRUCT indexTable1 =
                indexTableDataList[(int)VersionUpBase.Enums.eInterfaceIndex.Ethernet2];
            VersionUpBase.Structures.INTERFACE_INDEX_TABLE_DATA_STRUCT indexTable2 =
                indexTableDataList[(int)VersionUpBase.Enums.eInterfaceIndex.Ethernet3];
            VersionUpBase.Structures.INTERFACE_INDEX_TABLE_DATA_STRUCT indexTable3 =
                indexTableDataList[(int)VersionUpBase.Enums.eInterfaceIndex.Ethernet4];

            // Each Ethernet interface object is cast to EthernetProtocolInterfaceSOBase; an
            // InvalidCastException here means one of the four slots holds another interface type.
            EthernetProtocolInterfaceSOBase interface1 =
                (EthernetProtocolInterfaceSOBase)interfaceBaseSOList[(int)VersionUpBase.Enums.eInterfaceIndex.Ethernet1];
            EthernetProtocolInterfaceSOBase interface2 =
                (EthernetProtocolInterfaceSOBase)interfaceBaseSOList[(int)VersionUpBase.Enums.eInterfaceIndex.Ethernet2];
            EthernetProtocolInterfaceSOBase interface3 =
                (EthernetProtocolInterfaceSOBase)interfaceBaseSOList[(int)VersionUpBase.Enums.eInterfaceIndex.Ethernet3];
            EthernetProtocolInterfaceSOBase interface4 =
                (EthernetProtocolInterfaceSOBase)interfaceBaseSOList[(int)VersionUpBase.Enums.eInterfaceIndex.Ethernet4];

            //RS232C2からLAN1へ変更したかどうか確認
            if (indexTableDataList[(int)VersionUpBase.Enums.eInterfaceIndex.Ethernet4].Protocol1 != 0)
            {
                //ラン1をラン4へ移動　NV3ではラン1がラン4へ移動されるため。
                indexTable.Protocol1 = indexTable3.Protocol1;
                // The new Ethernet1 takes Ethernet4's protocol pair and interface object. Read the
                // block as a rotation by one: slots 1..4 holding A,B,C,D become D,A,B,C.
                indexTable.Protocol2 = indexTable3.Protocol2;
                interface1 = interface4;

                //ラン2をラン1へ移動　NV3ではラン2がラン1へ移動されるため。
                indexTable1.Protocol1 = indexTableDataList[(int)VersionUpBase.Enums.eInterfaceIndex.Ethernet1].Protocol1;
                // Ethernet2's values are read from the list entry for Ethernet1, not from the
                // indexTable local, and every list read in this block happens before the
                // write-backs below.
                indexTable1.Protocol2 = indexTableDataList[(int)VersionUpBase.Enums.eInterfaceIndex.Ethernet1].Protocol2;
                // Interface objects are rotated the same way. This works because
                // interfaceBaseSOList is not changed until all four locals are set; writing any
                // slot earlier would make a later read pick up an already moved object.
                interface2 = (EthernetProtocolInterfaceSOBase)
                    interfaceBaseSOList[(int)VersionUpBase.Enums.eInterfaceIndex.Ethernet1];

                //ラン3をラン2へ移動　NV3ではラン3がラン2へ移動されるため。
                indexTable2.Protocol1 = indexTableDataList[(int)VersionUpBase.Enums.eInterfaceIndex.Ethernet2].Protocol1;
                indexTable2.Protocol2 = indexTableDataList[(int)VersionUpBase.Enums.eInterfaceIndex.Ethernet2].Protocol2;
                interface3 = (EthernetProtocolInterfaceSOBase)
                    interfaceBaseSOList[(int)VersionUpBase.Enums.eInterfaceIndex.Ethernet2];

                //ラン4をラン3へ移動　NV3ではラン4がラン3へ移動されるため。
                indexTable3.Protocol1 = indexTableDataList[(int)VersionUpBase.Enums.eInterfaceIndex.Ethernet3].Protocol1;
                indexTable3.Protocol2 = indexTableDataList[(int)VersionUpBase.Enums.eInterfaceIndex.Ethernet3].Protocol2;
                interface4 = (EthernetProtocolInterfaceSOBase)
                    interfaceBaseSOList[(int)VersionUpBase.Enums.eInterfaceIndex.Ethernet3];

                //データ割り当てる
                indexTableDataList[(int)VersionUpBase.Enums.eInterfaceIndex.Ethernet1] = indexTable;
                // The locals are written back only after all reads are done, and every element is
                // reassigned, so the list ends up changed whether its elements are values or
                // shared objects.
                indexTableDataList[(int)VersionUpBase.Enums.eInterfaceIndex.Ethernet2] = indexTable1;
                indexTableDataList[(int)VersionUpBase.Enums.eInterfaceIndex.Ethernet3] = indexTable2;
                indexTableDataList[(int)VersionUpBase.Enums.eInterfaceIndex.Ethernet4] = indexTable3;

                // Each Ethernet interface slot now holds the object that came from the slot before
                // it, and Ethernet1 holds the object from Ethernet4.
                interfaceBaseSOList[(int)VersionUpBase.Enums.eInterfaceIndex.Ethernet1] = interface1;
                interfaceBaseSOList[(int)VersionUpBase.Enums.eInterfaceIndex.Ethernet2] = interface2;
                interfaceBaseSOList[(int)VersionUpBase.Enums.eInterfaceIndex.Ethernet3] = interface3;
                interfaceBaseSOList[(int)VersionUpBase.Enums.eInterfaceIndex.Ethernet4] = interface4;
            }

            //インターフェース拡張情報　RS232C2　MICROSmart(FC6A)(RS232C/485)用
            VersionUpBase.Structures.INTERFACE_INDEX_TABLE_DATA_STRUCT tableInfo =
                indexTableDataList[(int)VersionUpBase.Enums.eInterfaceIndex.RS232C2];
            //プロトコル変更
            tableInfo.Protocol1 = 2048;
            tableInfo.Protocol2 = 1;
            // RS232C2 always gets this fixed protocol pair (Protocol1 2048, Protocol2 1),
            // regardless of what it held before and whether or not the Ethernet rotation ran.
            indexTableDataList[(int)VersionUpBase.Enums.eInterfaceIndex.RS232C2] = tableInfo;

            //RS232C2通信設定情報
            Serial3InterfaceSOBase serialInterface =
                (Serial3InterfaceSOBase)interfaceBaseSOList[(int)VersionUpBase.Enums.eInterfaceIndex.RS232C2];
            // The struct is edited as a local and assigned back to InterfaceDataStruct further
            // down, so the edits reach the interface object even if the property returns a copy.
            INTERFACE_DATA_STRUCT_SERIAL serialData = serialInterface.InterfaceDataStruct;
            //変換元の構成機器情報を取得
            InterfaceBaseCDC baseCDC = new Serial3InterfaceCDC();
            // baseCDC is passed by ref, so the call may replace the Serial3InterfaceCDC created
            // above. The driver name string here must match the one stored on the serialization
            // manager further down.
            ConfigurationDataBase.Default.OItypeData.QueryDriverSerialPortInfo("MICROSmart(FC6A)(RS232C/485)", ref baseCDC);

            // If the query leaves baseCDC as another InterfaceBaseCDC subtype, this cast throws
            // InvalidCastException.
            Serial3InterfaceCDC serial3 = (Serial3InterfaceCDC)baseCDC;
            //ボーレートを設定
            serialData.BaudRate = GetBaudRate(serial3.BaudRate);
            //ビットレートを設定
            serialData.BitRate = GetBitRate(serial3.BitRate);
            //ストップビットを設定
            serialData.StopBit = GetStopBit(serial3.StopBit);
            //パリティビットを設定
            serialData.ParityBit = GetParityBit(serial3.ParityBit);
            //フロー制御を設定
            serialData.FlowControl = GetFlowControl(serial3.FlowControl);
            //ポートを設定
            serialData.Port = GetPort(serial3.Port);

            // The six serial fields above are each mapped through a private getter; any NV3 value
            // that a getter does not list falls back to that getter's default byte.
            serialInterface.InterfaceDataStruct = serialData;
            interfaceBaseSOList[(int)VersionUpBase.Enums.eInterfaceIndex.RS232C2] = serialInterface;

            //自機局番情報取得のため、フィールドにプロトコル変換元の親機変換情報を入れておく
            SerializationManagerNV3ToNV4Specified.Default.ProtocolConvertedFromControlDevice = "MICROSmart(FC6A)(RS232C/485)";

            // The HostCom1 object added first in FillProtocolBaseSOList computes this value. The
            // driver name is stored on the shared manager before this call, so any use of it
            // during the conversion already sees it.
            SerializationManagerNV3ToNV4Specified.Default.SmallestNADeviceID =
                ((WindOINV4.SerializationNV3Ver578.CommInterfaceData.HostCom1ProtocolDataSONV3ToNV4Specified)protocolDataBaseSOList[(int)VersionUpBase.Enums.eProtocolIndex.HostCom1]).
                ConvertHostCommCommonDataStruct();
        }

        #region RS232C2MICROSmart(FC6A)(RS232C/485)用

        /// <summary>
        /// RS232C2情報取得
        /// ボーレート
        /// </summary>
        private byte GetBaudRate(WindOINV3.CDC.eBaudRate baudRateType)
        {
            // Unlike the other getters, an eBaudRate not listed below leaves 0, and 0 is returned
            // as is rather than a named BAUD_RATE member.
            byte retByte = 0;
            // Each listed NV3 rate maps to the NV4 member of the same speed, cast to byte; for
            // example, E_19200 yields (byte)BAUD_RATE_19200.
            switch (baudRateType)
            {
                case WindOINV3.CDC.eBaudRate.E_1200:
                    retByte = (byte)VersionUpBase.Enums.BAUD_RATE.BAUD_RATE_1200;
                    break;
                case WindOINV3.CDC.eBaudRate.E_2400:
                    retByte = (byte)VersionUpBase.Enums.BAUD_RATE.BAUD_RATE_2400;
                    break;
                case WindOINV3.CDC.eBaudRate.E_4800:
                    retByte = (byte)VersionUpBase.Enums.BAUD_RATE.BAUD_RATE_4800;
                    break;
                case WindOINV3.CDC.eBaudRate.E_9600:
                    retByte = (byte)VersionUpBase.Enums.BAUD_RATE.BAUD_RATE_9600;
                    break;
                case WindOINV3.CDC.eBaudRate.E_19200:
                    retByte = (byte)VersionUpBase.Enums.BAUD_RATE.BAUD_RATE_19200;
                    break;
                case WindOINV3.CDC.eBaudRate.E_38400:
                    retByte = (byte)VersionUpBase.Enums.BAUD_RATE.BAUD_RATE_38400;
                    break;
                case WindOINV3.CDC.eBaudRate.E_57600:
                    retByte = (byte)VersionUpBase.Enums.BAUD_RATE.BAUD_RATE_57600;
                    break;
                case WindOINV3.CDC.eBaudRate.E_115200:
                    retByte = (byte)VersionUpBase.Enums.BAUD_RATE.BAUD_RATE_115200;
                    break;
                case WindOINV3.CDC.eBaudRate.E_187500:
                    retByte = (byte)VersionUpBase.Enums.BAUD_RATE.BAUD_RATE_187500;
                    break;
            }
            return retByte;
        }

        /// <summary>
        /// RS232C2情報取得
        /// ビットレート
        /// </summary>
        private byte GetBitRate(WindOINV3.CDC.eBitRate bitRateType)
        {
            // Any eBitRate other than E_7_BIT or E_8_BIT returns BIT_RATE_7, the same value as the
            // explicit 7-bit case.
            byte retByte = (byte)VersionUpBase.Enums.BIT_RATE.BIT_RATE_7;
            switch (bitRateType)
            {
                case WindOINV3.CDC.eBitRate.E_7_BIT:
                    retByte = (byte)VersionUpBase.Enums.BIT_RATE.BIT_RATE_7;
                    break;
                case WindOINV3.CDC.eBitRate.E_8_BIT:
                    retByte = (byte)VersionUpBase.Enums.BIT_RATE.BIT_RATE_8;
                    break;
            }
            return retByte;
        }

        /// <summary>
        /// RS232C2情報取得
        /// ストップビット
        /// </summary>
        private byte GetStopBit(WindOINV3.CDC.eStopBit stopBitType)
        {
            // Any eStopBit other than E_1_BIT or E_2_BIT returns STOP_BIT_1.
            byte retByte = (byte)VersionUpBase.Enums.STOP_BIT.STOP_BIT_1;
            switch (stopBitType)
            {
                case WindOINV3.CDC.eStopBit.E_1_BIT:
                    retByte = (byte)VersionUpBase.Enums.STOP_BIT.STOP_BIT_1;
                    break;
                case WindOINV3.CDC.eStopBit.E_2_BIT:
                    retByte = (byte)VersionUpBase.Enums.STOP_BIT.STOP_BIT_2;
                    break;
            }
            return retByte;
        }

        /// <summary>
        /// RS232C2情報取得
        /// パリティビット
        /// </summary>
        private byte GetParityBit(WindOINV3.CDC.eParityBit parityBitType)
        {
            // Parity values other than none, even and odd fall back to PARITY_BIT_NON.
            byte retByte = (byte)VersionUpBase.Enums.PARITY_BIT.PARITY_BIT_NON;
            switch (parityBitType)
            {
                case WindOINV3.CDC.eParityBit.E_NONE_PARITY:
                    retByte = (byte)VersionUpBase.Enums.PARITY_BIT.PARITY_BIT_NON;
                    break;
                case WindOINV3.CDC.eParityBit.E_EVEN_PARITY:
                    retByte = (byte)VersionUpBase.Enums.PARITY_BIT.PARITY_BIT_EVEN;
                    break;
                case WindOINV3.CDC.eParityBit.E_ODD_PARITY:
                    retByte = (byte)VersionUpBase.Enums.PARITY_BIT.PARITY_BIT_ODD;
                    break;
            }
            return retByte;
        }

        /// <summary>
        /// RS232C2情報取得
        /// フロー制御
        /// </summary>
        private byte GetFlowControl(WindOINV3.CDC.eFlowControl flowControlType)
        {
            // Only E_XON_XOFF gives XON/XOFF; every other eFlowControl value returns
            // FLOW_CONTROL_NON.
            byte retByte = (byte)VersionUpBase.Enums.FLOW_CONTROL.FLOW_CONTROL_NON;
            switch (flowControlType)
            {
                case WindOINV3.CDC.eFlowControl.E_FLOW_CONTROL_NONE:
                    retByte = (byte)VersionUpBase.Enums.FLOW_CONTROL.FLOW_CONTROL_NON;
                    break;
                case WindOINV3.CDC.eFlowControl.E_XON_XOFF:
                    retByte = (byte)VersionUpBase.Enums.FLOW_CONTROL.FLOW_CONTROL_XON_XOFF;
                    break;
            }
            return retByte;
        }

        /// <summary>
        /// RS232C2情報取得
        /// ポート
        /// </summary>
        private byte GetPort(WindOINV3.CDC.ePort portType)
        {
            // Top and any unlisted ePort return PORT_5C_TOP, Rear returns PORT_5C_REAR, and
            // Optional returns PORT_5C_256OP.
            byte retByte = (byte)VersionUpBase.Enums.PORT_5C.PORT_5C_TOP;
            switch (portType)
            {
                case WindOINV3.CDC.ePort.Top:
                    retByte = (byte)VersionUpBase.Enums.PORT_5C.PORT_5C_TOP;
                    break;
                case WindOINV3.CDC.ePort.Rear:
                    retByte = (byte)VersionUpBase.Enums.PORT_5C.PORT_5C_REAR;
                    break;
                case WindOINV3.CDC.ePort.Optional:
                    retByte = (byte)VersionUpBase.Enums.PORT_5C.PORT_5C_256OP;
                    break;
            }
            return retByte;
        }
        #endregion
    }
}

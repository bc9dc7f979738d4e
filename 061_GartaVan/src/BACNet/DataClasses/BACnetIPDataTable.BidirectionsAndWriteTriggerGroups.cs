/*
 * Builds two lists of SharingCategoryGroup entries from the BACnet object data lists:
 * BidirectionsList, holding one group keyed on out_of_service, and WriteTriggerList, holding one
 * group keyed on present_value. Each method clears its list and adds a single new group. It then
 * appends one SharingCategoryPropertyDat per qualifying object, recording the object type, a
 * linked device string and an ObjectID built from the digits of Object_Identifier. Multi-state
 * objects, and the network port in the out-of-service case, are included only when
 * bacnetIPBaseData.ProtocolRevision is non-zero, and bacnetIPBaseData is read without a null
 * check, so it must be assigned before either method runs. If nothing qualifies, the list is
 * cleared again, so callers see an empty list rather than a group with no entries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using GartaVan.BACNet.Interface;

namespace GartaVan.BACNet.DataClasses
{
    public partial class BACnetIPDataTable : IBACnetIPDataTable
    {
        #region 内部メソッド

        /// <summary>
        /// 双方向通信対象データ作成
        /// </summary>
        /// <param name="AnalogInputDataList">IN Analog_Input リスト</param>
        /// <param name="AnalogOutputDataList">IN Analog_Output リスト</param>
        /// <param name="AnalogValueDataList">IN Analog_Value リスト</param>
        /// <param name="BinaryInputDataList">IN Binary_Input リスト</param>
        /// <param name="BinaryOutputDataList">IN Binary_Output リスト</param>
        /// <param name="BinaryValueDataList">IN Binary_Value リスト</param>
        /// <param name="MultiStateInputDataList">IN MultiState_Input リスト</param>
        /// <param name="MultiStateOutputDataList">IN MultiState_Output リスト</param>
        /// <param name="MultiStateValueDataList">IN MultiState_Value リスト</param>
        private void CreateSharingCategoryGroupBidirections(List<BACnetIPAnalogInputData> AnalogInputDataList, List<BACnetIPAnalogOutputData> AnalogOutputDataList, List<BACnetIPAnalogValueData> AnalogValueDataList,
            List<BACnetIPBinaryInputData> BinaryInputDataList, List<BACnetIPBinaryOutputData> BinaryOutputDataList, List<BACnetIPBinaryValueData> BinaryValueDataList,
            List<BACnetIPMultiStateInputData> MultiStateInputDataList, List<BACnetIPMultiStateOutputData> MultiStateOutputDataList, List<BACnetIPMultiStateValueData> MultiStateValueDataList)
        {
            // 双方向通信対象データリスト クリア
            BidirectionsList.Clear();

            // グループ作成
            SharingCategoryGroup Group = new SharingCategoryGroup();
            // 比較対象にできるのはOutOfService
            Group.PropID = PROPERTY_IDENTIFIER.out_of_service;
            // The group goes into BidirectionsList before any entries exist. Entries are appended
            // afterwards through Group, and the count check at the end of the method removes the
            // group again if it stayed empty.
            BidirectionsList.Add(Group);

            // AnalogInputData設定
            if (AnalogInputDataList != null)
            {
                // A null list is skipped as a whole, and an empty one adds nothing. Entries are
                // appended in a fixed order: analog input, output and value, then binary input,
                // output and value, then the multi-state types and the network port, each in input
                // order.
                for (int ItemCount = 0; ItemCount < AnalogInputDataList.Count(); ItemCount++)
                {
                    // Only objects whose Out_Of_Service_usedevice flag is set get an entry. The
                    // flag is not checked against Out_Of_Service_Device, so an entry can carry an
                    // empty or null device string.
                    if (AnalogInputDataList[ItemCount].Out_Of_Service_usedevice)   // OutOfServiceを行わないものは除外
                    {
                        // A fresh SharingCategoryPropertyDat is made for each qualifying item.
                        // PriorityDevice is never set for out-of-service entries, so it keeps the
                        // type's default.
                        SharingCategoryPropertyDat PropertyDat = new SharingCategoryPropertyDat();
                        PropertyDat.ObjectType = BACNETIPOBJECTTYPE.analog_input;                   // analog_input                 
                        // The out-of-service device string is copied as given, with no address
                        // offset, unlike the write-trigger entries built by the second method.
                        PropertyDat.GeneralDevice = AnalogInputDataList[ItemCount].Out_Of_Service_Device;
                        // 変換テーブルの番号
                        string StrNum = Regex.Replace(AnalogInputDataList[ItemCount].Object_Identifier, @"[^\d]", "");
                        // ObjectID is every digit in Object_Identifier joined together, so "AI12"
                        // gives 12 and "A1-2" also gives 12. If there is no digit, or the digits
                        // exceed uint.MaxValue (4294967295), TryParse fails and sets ParseUint to
                        // 0. A null Object_Identifier makes Regex.Replace throw
                        // ArgumentNullException.
                        uint ParseUint = 0;
                        uint.TryParse(StrNum, out ParseUint);
                        PropertyDat.ObjectID = ParseUint;
                        // 変換テーブルを持たない為、コンバートなしに指定
                        PropertyDat.ConversionType = CONVERSIONTYPE.NoConversion;
                        // Every out-of-service entry has UseCoefficient false with Coefficient
                        // 0.0. Only analog value write triggers in the second method copy a real
                        // coefficient from the item.
                        PropertyDat.UseCoefficient = false;
                        PropertyDat.Coefficient = 0.0F;

                        // Duplicates are not filtered. Two items of the same type whose
                        // identifiers share the same digits give two entries with an equal
                        // ObjectID.
                        Group.PropertyDatListAdd(PropertyDat);
                    }
                }
            }

            // AnalogOutputData設定
            if (AnalogOutputDataList != null)
            {
                // Analog output items follow exactly the analog input rules. Only the recorded
                // object type differs, and their entries come after all analog input entries.
                for (int ItemCount = 0; ItemCount < AnalogOutputDataList.Count(); ItemCount++)
                {
                    if (AnalogOutputDataList[ItemCount].Out_Of_Service_usedevice)   // OutOfServiceを行わないものは除外
                    {
                        SharingCategoryPropertyDat PropertyDat = new SharingCategoryPropertyDat();
                        PropertyDat.ObjectType = BACNETIPOBJECTTYPE.analog_output;                   // analog_output            
                        PropertyDat.GeneralDevice = AnalogOutputDataList[ItemCount].Out_Of_Service_Device;
                        // 変換テーブルの番号
                        string StrNum = Regex.Replace(AnalogOutputDataList[ItemCount].Object_Identifier, @"[^\d]", "");
                        uint ParseUint = 0;
                        uint.TryParse(StrNum, out ParseUint);
                        PropertyDat.ObjectID = ParseUint;
                        // 変換テーブルを持たない為、コンバートなしに指定
                        PropertyDat.ConversionType = CONVERSIONTYPE.NoConversion;
                        PropertyDat.UseCoefficient = false;
                        PropertyDat.Coefficient = 0.0F;

                        Group.PropertyDatListAdd(PropertyDat);
                    }
                }
            }

            // AnalogValueData設定
            if (AnalogValueDataList != null)
            {
                // Analog value items get the same out-of-service treatment. Their write-trigger
                // settings, such as the conversion code and coefficient, are not used here.
                for (int ItemCount = 0; ItemCount < AnalogValueDataList.Count(); ItemCount++)
                {
                    if (AnalogValueDataList[ItemCount].Out_Of_Service_usedevice)   // OutOfServiceを行わないものは除外
                    {
                        SharingCategoryPropertyDat PropertyDat = new SharingCategoryPropertyDat();
                        PropertyDat.ObjectType = BACNETIPOBJECTTYPE.analog_value;                   // analog_value             
                        PropertyDat.GeneralDevice = AnalogValueDataList[ItemCount].Out_Of_Service_Device;
                        // 変換テーブルの番号
                        string StrNum = Regex.Replace(AnalogValueDataList[ItemCount].Object_Identifier, @"[^\d]", "");
                        uint ParseUint = 0;
                        uint.TryParse(StrNum, out ParseUint);
                        PropertyDat.ObjectID = ParseUint;
                        // 変換テーブルを持たない為、コンバートなしに指定
                        PropertyDat.ConversionType = CONVERSIONTYPE.NoConversion;
                        PropertyDat.UseCoefficient = false;
                        PropertyDat.Coefficient = 0.0F;

                        Group.PropertyDatListAdd(PropertyDat);
                    }
                }
            }

            // BinaryInputData設定
            if (BinaryInputDataList != null)
            {
                // Binary input items follow the same pattern. Binary objects also get NoConversion
                // and no coefficient, so their entries differ from the analog ones only by object
                // type.
                for (int ItemCount = 0; ItemCount < BinaryInputDataList.Count(); ItemCount++)
                {
                    if (BinaryInputDataList[ItemCount].Out_Of_Service_usedevice)    // OutOfServiceを行わないものは除外
                    {
                        SharingCategoryPropertyDat PropertyDat = new SharingCategoryPropertyDat();
                        PropertyDat.ObjectType = BACNETIPOBJECTTYPE.binary_input;                   // binary_input             
                        PropertyDat.GeneralDevice = BinaryInputDataList[ItemCount].Out_Of_Service_Device;
                        // 変換テーブルの番号
                        string StrNum = Regex.Replace(BinaryInputDataList[ItemCount].Object_Identifier, @"[^\d]", "");
                        uint ParseUint = 0;
                        uint.TryParse(StrNum, out ParseUint);
                        PropertyDat.ObjectID = ParseUint;
                        // 変換テーブルを持たない為、コンバートなしに指定
                        PropertyDat.ConversionType = CONVERSIONTYPE.NoConversion;
                        PropertyDat.UseCoefficient = false;
                        PropertyDat.Coefficient = 0.0F;

                        Group.PropertyDatListAdd(PropertyDat);
                    }
                }
            }

            // BinaryOutputData設定
            if (BinaryOutputDataList != null)
            {
                // Binary output items are handled the same way, with the flag check, digit-based
                // ObjectID and no conversion.
                for (int ItemCount = 0; ItemCount < BinaryOutputDataList.Count(); ItemCount++)
                {
                    if (BinaryOutputDataList[ItemCount].Out_Of_Service_usedevice)  // OutOfServiceを行わないものは除外
                    {
                        SharingCategoryPropertyDat PropertyDat = new SharingCategoryPropertyDat();
                        PropertyDat.ObjectType = BACNETIPOBJECTTYPE.binary_output;                   // binary_output             
                        PropertyDat.GeneralDevice = BinaryOutputDataList[ItemCount].Out_Of_Service_Device;
                        // 変換テーブルの番号
                        string StrNum = Regex.Replace(BinaryOutputDataList[ItemCount].Object_Identifier, @"[^\d]", "");
                        uint ParseUint = 0;
                        uint.TryParse(StrNum, out ParseUint);
                        PropertyDat.ObjectID = ParseUint;
                        // 変換テーブルを持たない為、コンバートなしに指定
                        PropertyDat.ConversionType = CONVERSIONTYPE.NoConversion;
                        PropertyDat.UseCoefficient = false;
                        PropertyDat.Coefficient = 0.0F;

                        Group.PropertyDatListAdd(PropertyDat);
                    }
                }
            }

            // BinaryValueData設定
            if (BinaryValueDataList != null)
            {
                // Binary value items are the last type added regardless of protocol revision.
                // Everything after this block depends on ProtocolRevision.
                for (int ItemCount = 0; ItemCount < BinaryValueDataList.Count(); ItemCount++)
                {
                    if (BinaryValueDataList[ItemCount].Out_Of_Service_usedevice)  // OutOfServiceを行わないものは除外
                    {
                        SharingCategoryPropertyDat PropertyDat = new SharingCategoryPropertyDat();
                        PropertyDat.ObjectType = BACNETIPOBJECTTYPE.binary_value;                   // binary_value             
                        PropertyDat.GeneralDevice = BinaryValueDataList[ItemCount].Out_Of_Service_Device;
                        // 変換テーブルの番号
                        string StrNum = Regex.Replace(BinaryValueDataList[ItemCount].Object_Identifier, @"[^\d]", "");
                        uint ParseUint = 0;
                        uint.TryParse(StrNum, out ParseUint);
                        PropertyDat.ObjectID = ParseUint;
                        // 変換テーブルを持たない為、コンバートなしに指定
                        PropertyDat.ConversionType = CONVERSIONTYPE.NoConversion;
                        PropertyDat.UseCoefficient = false;
                        PropertyDat.Coefficient = 0.0F;

                        Group.PropertyDatListAdd(PropertyDat);
                    }
                }
            }

            // A ProtocolRevision of zero leaves out all multi-state objects and the network port,
            // so the group can hold only analog and binary entries. Any non-zero value includes
            // them.
            if (bacnetIPBaseData.ProtocolRevision != 0)     // Protocolが1.24以降
            {
                // MultiState系はRev.1.25にて追加になった為、Protocolが1.24以降で設定
                // MultiStateInputData設定
                if (MultiStateInputDataList != null)
                {
                    // Multi-state input, output and value lists are handled exactly like the
                    // analog and binary lists above, each with its own object type.
                    for (int ItemCount = 0; ItemCount < MultiStateInputDataList.Count(); ItemCount++)
                    {
                        if (MultiStateInputDataList[ItemCount].Out_Of_Service_usedevice)  // OutOfServiceを行わないものは除外
                        {
                            SharingCategoryPropertyDat PropertyDat = new SharingCategoryPropertyDat();
                            PropertyDat.ObjectType = BACNETIPOBJECTTYPE.multi_state_input;                   // multi_state_input             
                            PropertyDat.GeneralDevice = MultiStateInputDataList[ItemCount].Out_Of_Service_Device;
                            // 変換テーブルの番号
                            string StrNum = Regex.Replace(MultiStateInputDataList[ItemCount].Object_Identifier, @"[^\d]", "");
                            uint ParseUint = 0;
                            uint.TryParse(StrNum, out ParseUint);
                            PropertyDat.ObjectID = ParseUint;
                            // 変換テーブルを持たない為、コンバートなしに指定
                            PropertyDat.ConversionType = CONVERSIONTYPE.NoConversion;
                            PropertyDat.UseCoefficient = false;
                            PropertyDat.Coefficient = 0.0F;

                            Group.PropertyDatListAdd(PropertyDat);
                        }
                    }
                }

                // MultiStateOutputData設定
                if (MultiStateOutputDataList != null)
                {
                    // Multi-state output entries follow the multi-state input entries, with the
                    // same flag check and digit parsing.
                    for (int ItemCount = 0; ItemCount < MultiStateOutputDataList.Count(); ItemCount++)
                    {
                        if (MultiStateOutputDataList[ItemCount].Out_Of_Service_usedevice)  // OutOfServiceを行わないものは除外
                        {
                            SharingCategoryPropertyDat PropertyDat = new SharingCategoryPropertyDat();
                            PropertyDat.ObjectType = BACNETIPOBJECTTYPE.multi_state_output;                   // multi_state_output        
                            PropertyDat.GeneralDevice = MultiStateOutputDataList[ItemCount].Out_Of_Service_Device;
                            // 変換テーブルの番号
                            string StrNum = Regex.Replace(MultiStateOutputDataList[ItemCount].Object_Identifier, @"[^\d]", "");
                            uint ParseUint = 0;
                            uint.TryParse(StrNum, out ParseUint);
                            PropertyDat.ObjectID = ParseUint;
                            // 変換テーブルを持たない為、コンバートなしに指定
                            PropertyDat.ConversionType = CONVERSIONTYPE.NoConversion;
                            PropertyDat.UseCoefficient = false;
                            PropertyDat.Coefficient = 0.0F;

                            Group.PropertyDatListAdd(PropertyDat);
                        }
                    }
                }

                // MultiStateValueData設定
                if (MultiStateValueDataList != null)
                {
                    // Multi-state value entries are the last list-based entries. Only the network
                    // port can follow them.
                    for (int ItemCount = 0; ItemCount < MultiStateValueDataList.Count(); ItemCount++)
                    {
                        if (MultiStateValueDataList[ItemCount].Out_Of_Service_usedevice)  // OutOfServiceを行わないものは除外
                        {
                            SharingCategoryPropertyDat PropertyDat = new SharingCategoryPropertyDat();
                            PropertyDat.ObjectType = BACNETIPOBJECTTYPE.multi_state_value;                   // multi_state_value   
                            PropertyDat.GeneralDevice = MultiStateValueDataList[ItemCount].Out_Of_Service_Device;
                            // 変換テーブルの番号
                            string StrNum = Regex.Replace(MultiStateValueDataList[ItemCount].Object_Identifier, @"[^\d]", "");
                            uint ParseUint = 0;
                            uint.TryParse(StrNum, out ParseUint);
                            PropertyDat.ObjectID = ParseUint;
                            // 変換テーブルを持たない為、コンバートなしに指定
                            PropertyDat.ConversionType = CONVERSIONTYPE.NoConversion;
                            PropertyDat.UseCoefficient = false;
                            PropertyDat.Coefficient = 0.0F;

                            Group.PropertyDatListAdd(PropertyDat);
                        }
                    }
                }

                // Network_Port設定
                if (bacnetIPNetworkPortData != null)
                {
                    // The network port is a single object rather than a list, so it adds at most
                    // one entry, and only when its own Out_Of_Service_usedevice flag is set. A
                    // null bacnetIPNetworkPortData is simply skipped.
                    if (bacnetIPNetworkPortData.Out_Of_Service_usedevice)  // OutOfServiceを行わないものは除外
                    {
                        SharingCategoryPropertyDat PropertyDat = new SharingCategoryPropertyDat();
                        PropertyDat.ObjectType = BACNETIPOBJECTTYPE.network_port;                   // network_port
                        PropertyDat.GeneralDevice = bacnetIPNetworkPortData.Out_Of_Service_Device;
                        // リソースの作りから0固定
                        string StrNum = "0";
                        // Parsing the fixed string "0" always succeeds, so the network port entry
                        // always has ObjectID 0, whatever identifier the port data carries.
                        uint ParseUint = 0;
                        uint.TryParse(StrNum, out ParseUint);
                        PropertyDat.ObjectID = ParseUint;
                        // 変換テーブルを持たない為、コンバートなしに指定
                        PropertyDat.ConversionType = CONVERSIONTYPE.NoConversion;
                        PropertyDat.UseCoefficient = false;
                        PropertyDat.Coefficient = 0.0F;

                        // When present, this is the final entry of the group, placed after every
                        // multi-state entry.
                        Group.PropertyDatListAdd(PropertyDat);
                    }
                }
            }

            // ここまで追加がなかったらクリアをして戻る
            if (Group.GetPropertyDatListCount() == 0)
                BidirectionsList.Clear();
        }

        /// <summary>
        /// Write Triggerリスト作成
        /// </summary>
        /// <param name="AnalogInputDataList">IN Analog_Input リスト</param>
        /// <param name="AnalogOutputDataList">IN Analog_Output リスト</param>
        /// <param name="AnalogValueDataList">IN Analog_Value リスト</param>
        /// <param name="BinaryInputDataList">IN Binary_Input リスト</param>
        /// <param name="BinaryOutputDataList">IN Binary_Output リスト</param>
        /// <param name="BinaryValueDataList">IN Binary_Value リスト</param>
        /// <param name="MultiStateInputDataList">IN MultiState_Input リスト</param>
        /// <param name="MultiStateOutputDataList">IN MultiState_Output リスト</param>
        /// <param name="MultiStateValueDataList">IN MultiState_Value リスト</param>
        private void CreateSharingCategoryGroupWriteTrigger(List<BACnetIPAnalogInputData> AnalogInputDataList, List<BACnetIPAnalogOutputData> AnalogOutputDataList, List<BACnetIPAnalogValueData> AnalogValueDataList,
            List<BACnetIPBinaryInputData> BinaryInputDataList, List<BACnetIPBinaryOutputData> BinaryOutputDataList, List<BACnetIPBinaryValueData> BinaryValueDataList,
            List<BACnetIPMultiStateInputData> MultiStateInputDataList, List<BACnetIPMultiStateOutputData> MultiStateOutputDataList, List<BACnetIPMultiStateValueData> MultiStateValueDataList)
        {
            // Write Triggerリストクリア
            WriteTriggerList.Clear();

            // グループ作成
            SharingCategoryGroup Group = new SharingCategoryGroup();
            // Write triggers are keyed on present_value. Only the analog, binary and multi-state
            // value lists contribute entries here.
            Group.PropID = PROPERTY_IDENTIFIER.present_value;
            // As with the out-of-service list, the group is added first and removed by the final
            // count check if nothing qualifies.
            WriteTriggerList.Add(Group);


            // AnalogValueData設定
            if (AnalogValueDataList != null)
            {
                // A null list is skipped. Each qualifying item adds one entry in input order:
                // analog values first, then binary values, then multi-state values.
                for (int ItemCount = 0; ItemCount < AnalogValueDataList.Count(); ItemCount++)
                {
                    // Present_Valueへの書き込みに紐付けデバイスを設定していないものは除外
                    if (AnalogValueDataList[ItemCount].Present_Value_usedevice)
                    {
                        SharingCategoryPropertyDat PropertyDat = new SharingCategoryPropertyDat();
                        PropertyDat.ObjectType = BACNETIPOBJECTTYPE.analog_value;                   // analog_value     
                        string Decvice = AnalogValueDataList[ItemCount].Present_Value_Device;
                        // Two checks must both pass: Present_Value_usedevice is set and
                        // Present_Value_Device is non-empty. An item with the flag set but no
                        // device string is dropped without any entry.
                        if (string.IsNullOrEmpty(Decvice) == false)
                        {
                            // 値変化ブロックの "値 → デバイス値変換" が なし(0),BCD→HEX変換(3),HEX→BCD変換(4) の場合はデバイスアドレスにオフセット +2 を
                            //                                      小数→BIN1/100変換(1),小数→BIN1/1000変換(2) の場合はオフセット +1 を、
                            uint Offset = 1;
                            // The offset depends on the conversion code. Codes 0, 3 and 4 use 2,
                            // and any other code, including 1, 2 or an unlisted value, uses 1. For
                            // example, ConvType 3 gives Offset 2 and ConvType 1 gives Offset 1.
                            if (AnalogValueDataList[ItemCount].Present_Value_Device_ConvType == 0 || AnalogValueDataList[ItemCount].Present_Value_Device_ConvType == 3
                                || AnalogValueDataList[ItemCount].Present_Value_Device_ConvType == 4)
                                Offset = 2;
                            string GeneralDeviceData = Decvice;
                            // GeneralDevice is not the configured device string itself. It is the
                            // address that BACNetManager.Instance.IncreaseDeviceAddress returns
                            // for that string with the chosen offset. The two boolean arguments
                            // are passed the same way for every write-trigger type in this method.
                            PropertyDat.GeneralDevice = BACNetManager.Instance.IncreaseDeviceAddress(GeneralDeviceData, Offset, false, true);
                            // PriorityDevice is copied unchanged from Present_Value_TopDevice and
                            // is not checked for empty. Only write-trigger entries set this field.
                            PropertyDat.PriorityDevice = AnalogValueDataList[ItemCount].Present_Value_TopDevice;
                            // 書き込みトリガー元データは変換テーブルの番号が若干異なる
                            string StrNum = Regex.Replace(AnalogValueDataList[ItemCount].Object_Identifier, @"[^\d]", "");
                            uint ParseUint = 0;
                            uint.TryParse(StrNum, out ParseUint);
                            // ObjectID uses the same digit extraction as above, so missing digits
                            // or overflow give 0. The ConversionType set next is a direct cast of
                            // the numeric Present_Value_Device_ConvType, so it relies on the
                            // CONVERSIONTYPE values matching those codes. The cast does not reject
                            // an out-of-range code.
                            PropertyDat.ObjectID = ParseUint;
                            // 値変化ブロックのデバイス入力値変換コードはレジスタ転送の物と違いが数字でしかIFになかった為（プロパティで登録）、マニュアルとレジスタ転送のブロック図を見ながら対応
                            PropertyDat.ConversionType = (CONVERSIONTYPE)AnalogValueDataList[ItemCount].Present_Value_Device_ConvType;
                            // UI上は別だがここで一つにしてしまう(previous値混濁防止のため)
                            PropertyDat.UseCoefficient = AnalogValueDataList[ItemCount].UseCoefficient;
                            // Coefficient settings are copied from the item as they stand. An
                            // entry can therefore have UseCoefficient false together with a
                            // non-zero Coefficient_Value.
                            PropertyDat.Coefficient = AnalogValueDataList[ItemCount].Coefficient_Value;

                            // The entry is appended even if another item already produced the same
                            // ObjectID, because no duplicate check is made.
                            Group.PropertyDatListAdd(PropertyDat);
                        }
                    }
                }
            }

            // BinaryValueData設定
            if (BinaryValueDataList != null)
            {
                // Binary values have no conversion code, so they always use offset 1, NoConversion
                // and no coefficient.
                for (int ItemCount = 0; ItemCount < BinaryValueDataList.Count(); ItemCount++)
                {
                    // Present_Valueへの書き込みに紐付けデバイスを設定していないものは除外
                    if (BinaryValueDataList[ItemCount].Present_Value_usedevice)
                    {
                        SharingCategoryPropertyDat PropertyDat = new SharingCategoryPropertyDat();
                        PropertyDat.ObjectType = BACNETIPOBJECTTYPE.binary_value;                   // binary_value             
                        string Decvice = BinaryValueDataList[ItemCount].Present_Value_Device;
                        if (string.IsNullOrEmpty(Decvice) == false)
                        {
                            string GeneralDeviceData = Decvice;
                            // The fixed offset of 1 matches the analog value offset for conversion
                            // codes other than 0, 3 and 4.
                            PropertyDat.GeneralDevice = BACNetManager.Instance.IncreaseDeviceAddress(GeneralDeviceData, 1, false, true);
                            PropertyDat.PriorityDevice = BinaryValueDataList[ItemCount].Present_Value_TopDevice;
                            // 書き込みトリガー元データは変換テーブルの番号が若干異なる
                            string StrNum = Regex.Replace(BinaryValueDataList[ItemCount].Object_Identifier, @"[^\d]", "");
                            uint ParseUint = 0;
                            uint.TryParse(StrNum, out ParseUint);
                            PropertyDat.ObjectID = ParseUint;
                            // 値変化ブロックのデバイス入力値変換コードはレジスタ転送の物と違いが数字でしかIFになかった為（プロパティで登録）、マニュアルとレジスタ転送のブロック図を見ながら対応
                            PropertyDat.ConversionType = CONVERSIONTYPE.NoConversion;   // デバイス入力値変換コードは、"なし" 
                            PropertyDat.UseCoefficient = false;
                            PropertyDat.Coefficient = 0.0F;

                            Group.PropertyDatListAdd(PropertyDat);
                        }
                    }
                }
            }

            // With ProtocolRevision 0, the write-trigger group can contain only analog and binary
            // value entries.
            if (bacnetIPBaseData.ProtocolRevision != 0)     // Revisionが1.24以降
            {
                // MultiState系はRev.1.25にて追加になった為、Revisionが1.24以降で設定
                // MultiStateValueData設定
                if (MultiStateValueDataList != null)
                {
                    // Multi-state values are treated like binary values: the same two checks on
                    // the flag and device string, offset 1, no conversion and no coefficient.
                    for (int ItemCount = 0; ItemCount < MultiStateValueDataList.Count(); ItemCount++)
                    {
                        // Present_Valueへの書き込みに紐付けデバイスを設定していないものは除外
                        if (MultiStateValueDataList[ItemCount].Present_Value_usedevice)
                        {
                            SharingCategoryPropertyDat PropertyDat = new SharingCategoryPropertyDat();
                            PropertyDat.ObjectType = BACNETIPOBJECTTYPE.multi_state_value;                   // multi_state_value 
                            string Decvice = MultiStateValueDataList[ItemCount].Present_Value_Device;
                            if (string.IsNullOrEmpty(Decvice) == false)
                            {
                                string GeneralDeviceData = Decvice;
                                // The device address is advanced by 1 here, the same as for binary
                                // values.
                                PropertyDat.GeneralDevice = BACNetManager.Instance.IncreaseDeviceAddress(GeneralDeviceData, 1, false, true);
                                PropertyDat.PriorityDevice = MultiStateValueDataList[ItemCount].Present_Value_TopDevice;
                                // 書き込みトリガー元データは変換テーブルの番号が若干異なる
                                string StrNum = Regex.Replace(MultiStateValueDataList[ItemCount].Object_Identifier, @"[^\d]", "");
                                uint ParseUint = 0;
                                uint.TryParse(StrNum, out ParseUint);
                                PropertyDat.ObjectID = ParseUint;
                                // 値変化ブロックのデバイス入力値変換コードはレジスタ転送の物と違いが数字でしかIFになかった為（プロパティで登録）、マニュアルとレジスタ転送のブロック図を見ながら対応
                                PropertyDat.ConversionType = CONVERSIONTYPE.NoConversion;   // デバイス入力値変換コードは、"なし" 
                                PropertyDat.UseCoefficient = false;
                                PropertyDat.Coefficient = 0.0F;

                                // This is the last possible addition. If nothing was added, the
                                // final check clears WriteTriggerList, leaving it empty rather
                                // than holding an empty present_value group.
                                Group.PropertyDatListAdd(PropertyDat);
                            }
                        }
                    }
                }
            }

            // ここまで追加がなかったらクリアをして戻る
            if (Group.GetPropertyDatListCount() == 0)
                WriteTriggerList.Clear();
        }
        #endregion
    }
}

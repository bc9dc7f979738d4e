/*
 * Serializes lists of binary input, binary output, binary value and multi-state input objects into
 * one shared byte list, one variable-length record per list entry, in list order. Each record
 * starts with a 4-byte length slot, then the object type key, an unused mode word, the numeric
 * object identifier, an item-count slot and a zero word. After that come the property entries,
 * each made of a 2-byte length slot, a 2-byte property key and the value bytes from the string,
 * numeric or string-array helpers. Length and count slots are first filled with 0xFF and later
 * overwritten low byte first, so they depend on offsets taken from binaryData.Count staying valid
 * while the record is built. Each method returns the byte total it counted, which for every record
 * is the inner length plus the 4-byte length slot.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using GartaVan.BACNet.Interface;



namespace GartaVan.BACNet.DataClasses
{
    public partial class BACnetIPDataTable : IBACnetIPDataTable
    {
        /// <summary>
        /// バイナリ二進数列変換（二値入力）
        /// </summary>
        /// <param name="DataList">二値入力</param>
        /// <param name="binaryData">バイナリデータ</param>
        /// <returns>データサイズ（＋４）</returns>
        uint GenerateBinaryCodesBinaryInputData(List<BACnetIPBinaryInputData> DataList, ref List<byte> binaryData)
        {
            //データサイズ数
            uint dataSize = 0;
            // One record is appended per list entry, and the four 0xFF bytes written first are a
            // slot for this record's inner length, filled in after the last property. An empty
            // DataList appends nothing and returns 0. If an exception occurs partway through, such
            // as Regex.Replace receiving a null Object_Identifier, the bytes already appended for
            // that record stay in the list and their 0xFF slots are not overwritten.
            for (int i = 0; i < DataList.Count; i++)
            {
                //明細データサイズ数
                uint totalStruct = 0;
                //項目数
                ushort iCnt = 0;
                //明細データ書込ポインタ
                int startAddr = binaryData.Count;

                //明細データ開始マーカ
                binaryData.Add(0xFF);
                binaryData.Add(0xFF);
                binaryData.Add(0xFF);
                binaryData.Add(0xFF);
                //明細データ数
                dataSize += 4;

                //明細キー
                ushort keyCode = (ushort)BACNETIPOBJECTTYPE.binary_input;	//3
                // BitConverter writes the key in host byte order, while every slot filled in later
                // is written low byte first by explicit shifts. The two orders match on
                // little-endian hosts.
                binaryData.AddRange(BitConverter.GetBytes(keyCode));
                dataSize += 2;
                totalStruct += 2;

                //明細モード(未使用)
                binaryData.AddRange(new byte[] { 0x00, 0x00 });
                // The zero mode word still counts toward both totals. A reader has to skip these
                // two bytes to reach the object identifier.
                dataSize += 2;
                totalStruct += 2;

                //オブジェクトID
                string str_val = Regex.Replace(DataList[i].Object_Identifier, @"[^\d]", "");
                // Every non-digit character is removed and the remaining digits are joined. For
                // example, "BI-0012" becomes "0012", which parses to 12, and "3:15" becomes "315".
                uint int_Val = 0;
                // If parsing fails, the value stays 0. That happens when no digits remain or the
                // digits exceed 4294967295, and the 4-byte identifier field is then written as
                // zero.
                UInt32.TryParse(str_val, out int_Val);
                binaryData.AddRange(BitConverter.GetBytes(int_Val));
                dataSize += 4;
                totalStruct += 4;

                //明細項目シーケンス要素数
                int iCntStartAdd = binaryData.Count;
                //データサイズ数
                binaryData.Add(0xFF);
                // These two 0xFF bytes at iCntStartAdd are overwritten with the final property
                // count (iCnt) after the last property. Any property block added or removed below
                // must also update iCnt, or the stored count will not match the entries.
                binaryData.Add(0xFF);
                dataSize += 2;
                totalStruct += 2;
                //データサイズ
                binaryData.AddRange(new byte[] { 0x00, 0x00 });//2bit
                // This zero word is counted in both totals but is never filled in afterwards. With
                // the key, mode, identifier and count fields, it makes the fixed record header 12
                // bytes.
                dataSize += 2;
                totalStruct += 2;

                //オブジェクト名称
                int dataSizeStartAdd = 0;
                ushort iKeyCode = 0;    //キーコード
                ushort iDataSize = 0;   //文字列のデータサイズ数
                ushort iDataSizeRet = 0;   //明細項目のデータサイズ数
                //データサイズ数
                dataSizeStartAdd = binaryData.Count;
                // Every property entry follows one pattern: a 2-byte length slot, a 2-byte
                // property key, and then the helper's value bytes. The length written into the
                // slot is 2 for the key plus the helper's returned size, so it excludes the slot
                // itself.
                binaryData.Add(0xFF);
                binaryData.Add(0xFF);
                dataSize += 2;
                totalStruct += 2;
                //キーコード
                iKeyCode = (ushort)PROPERTY_IDENTIFIER.object_name;
                binaryData.AddRange(BitConverter.GetBytes(iKeyCode));
                dataSize += 2;
                totalStruct += 2;
                //明細項目のデータサイズ数
                iDataSize = 2;//文字列長
                //文字列データ
                iDataSizeRet = GenerateBinaryCodesStringData(DataList[i].Object_Name, ref binaryData);
                dataSize += iDataSizeRet;
                totalStruct += iDataSizeRet;
                iCnt++;

                // Worked example: if the helper returns 10, iDataSize becomes 12 and the slot
                // receives 0x0C, 0x00. Because iDataSize is a ushort, only the low 16 bits of the
                // sum are kept.
                iDataSize += iDataSizeRet;
                binaryData[dataSizeStartAdd] = (byte)(iDataSize & 0xFF); dataSizeStartAdd++;
                binaryData[dataSizeStartAdd] = (byte)((iDataSize >> 8) & 0xFF);


                //オブジェクト状態
                dataSizeStartAdd = binaryData.Count;
                binaryData.Add(0xFF);
                binaryData.Add(0xFF);
                dataSize += 2;
                totalStruct += 2;
                iKeyCode = (ushort)PROPERTY_IDENTIFIER.present_value;
                binaryData.AddRange(BitConverter.GetBytes(iKeyCode));
                dataSize += 2;
                totalStruct += 2;
                iDataSize = 2;//文字列長
                //反転指定
                if (true == DataList[i].Polarity)
                {
                    // With Polarity set, the stored present value is the inverse of Present_Value:
                    // true is written as 0 and false as 1. Without Polarity, true is written as 1
                    // and false as 0.
                    if (true == DataList[i].Present_Value)
                    {
                        iDataSizeRet = GenerateBinaryCodesNumericalData(0, ref binaryData);
                    }
                    else
                    {
                        iDataSizeRet = GenerateBinaryCodesNumericalData(1, ref binaryData);
                    }
                }
                else
                {
                    if (true == DataList[i].Present_Value)
                    {
                        iDataSizeRet = GenerateBinaryCodesNumericalData(1, ref binaryData);
                    }
                    else
                    {
                        iDataSizeRet = GenerateBinaryCodesNumericalData(0, ref binaryData);
                    }
                }
                dataSize += iDataSizeRet;
                totalStruct += iDataSizeRet;
                // iCnt is incremented once per property entry, and at the end it becomes the value
                // written into the count slot reserved after the object identifier.
                iCnt++;

                iDataSize += iDataSizeRet;
                binaryData[dataSizeStartAdd] = (byte)(iDataSize & 0xFF); dataSizeStartAdd++;
                binaryData[dataSizeStartAdd] = (byte)((iDataSize >> 8) & 0xFF);



                //摘要
                dataSizeStartAdd = binaryData.Count;
                binaryData.Add(0xFF);
                binaryData.Add(0xFF);
                dataSize += 2;
                totalStruct += 2;
                iKeyCode = (ushort)PROPERTY_IDENTIFIER.description;
                binaryData.AddRange(BitConverter.GetBytes(iKeyCode));
                dataSize += 2;
                totalStruct += 2;
                iDataSize = 2;//文字列長
                //文字列データ
                iDataSizeRet = GenerateBinaryCodesStringData(DataList[i].Description, ref binaryData);
                dataSize += iDataSizeRet;
                totalStruct += iDataSizeRet;
                iCnt++;
                iDataSize += iDataSizeRet;
                binaryData[dataSizeStartAdd] = (byte)(iDataSize & 0xFF); dataSizeStartAdd++;
                binaryData[dataSizeStartAdd] = (byte)((iDataSize >> 8) & 0xFF);


                //デバイス種別
                dataSizeStartAdd = binaryData.Count;
                binaryData.Add(0xFF);
                binaryData.Add(0xFF);
                dataSize += 2;
                totalStruct += 2;
                iKeyCode = (ushort)PROPERTY_IDENTIFIER.device_type;
                binaryData.AddRange(BitConverter.GetBytes(iKeyCode));
                dataSize += 2;
                totalStruct += 2;
                iDataSize = 2;//文字列長
                //文字列データ
                iDataSizeRet = GenerateBinaryCodesStringData(DataList[i].Device_Type, ref binaryData);
                dataSize += iDataSizeRet;
                totalStruct += iDataSizeRet;

                iCnt++;
                iDataSize += iDataSizeRet;
                binaryData[dataSizeStartAdd] = (byte)(iDataSize & 0xFF); dataSizeStartAdd++;
                binaryData[dataSizeStartAdd] = (byte)((iDataSize >> 8) & 0xFF);


                //信頼性
                dataSizeStartAdd = binaryData.Count;
                binaryData.Add(0xFF);
                binaryData.Add(0xFF);
                dataSize += 2;
                totalStruct += 2;
                iKeyCode = (ushort)PROPERTY_IDENTIFIER.reliability;
                binaryData.AddRange(BitConverter.GetBytes(iKeyCode));
                dataSize += 2;
                totalStruct += 2;
                iDataSize = 2;//文字列長
                //文字列データ
                iDataSizeRet = GenerateBinaryCodesNumericalData(DataList[i].Reliability, ref binaryData);
                dataSize += iDataSizeRet;
                totalStruct += iDataSizeRet;
                iCnt++;
                iDataSize += iDataSizeRet;
                binaryData[dataSizeStartAdd] = (byte)(iDataSize & 0xFF); dataSizeStartAdd++;
                binaryData[dataSizeStartAdd] = (byte)((iDataSize >> 8) & 0xFF);


                //サービス状態
                dataSizeStartAdd = binaryData.Count;
                binaryData.Add(0xFF);
                binaryData.Add(0xFF);
                dataSize += 2;
                totalStruct += 2;
                iKeyCode = (ushort)PROPERTY_IDENTIFIER.out_of_service;
                binaryData.AddRange(BitConverter.GetBytes(iKeyCode));
                dataSize += 2;
                totalStruct += 2;
                iDataSize = 2;//文字列長
                // Out_Of_Service is mapped to 1 when true and 0 when false before being encoded.
                if (true == DataList[i].Out_Of_Service)
                {
                    iDataSizeRet = GenerateBinaryCodesNumericalData(1, ref binaryData);
                }
                else
                {
                    iDataSizeRet = GenerateBinaryCodesNumericalData(0, ref binaryData);
                }
                dataSize += iDataSizeRet;
                totalStruct += iDataSizeRet;
                iCnt++;
                iDataSize += iDataSizeRet;
                binaryData[dataSizeStartAdd] = (byte)(iDataSize & 0xFF); dataSizeStartAdd++;
                binaryData[dataSizeStartAdd] = (byte)((iDataSize >> 8) & 0xFF);


                //極性反転
                dataSizeStartAdd = binaryData.Count;
                binaryData.Add(0xFF);
                binaryData.Add(0xFF);
                dataSize += 2;
                totalStruct += 2;
                iKeyCode = (ushort)PROPERTY_IDENTIFIER.polarity;
                binaryData.AddRange(BitConverter.GetBytes(iKeyCode));
                dataSize += 2;
                totalStruct += 2;
                iDataSize = 2;//文字列長
                // Polarity itself is stored as given: 1 when true, 0 when false. This differs from
                // the present value entry above, which this same flag inverts.
                if (true == DataList[i].Polarity)
                {
                    iDataSizeRet = GenerateBinaryCodesNumericalData(1, ref binaryData);
                }
                else
                {
                    iDataSizeRet = GenerateBinaryCodesNumericalData(0, ref binaryData);
                }
                dataSize += iDataSizeRet;
                totalStruct += iDataSizeRet;
                iCnt++;
                iDataSize += iDataSizeRet;
                binaryData[dataSizeStartAdd] = (byte)(iDataSize & 0xFF); dataSizeStartAdd++;
                binaryData[dataSizeStartAdd] = (byte)((iDataSize >> 8) & 0xFF);

                // Binary input records contain exactly seven properties, so the count slot
                // receives 7, 0. The record's length slot is then filled with totalStruct in four
                // bytes, low byte first. totalStruct covers everything after the slot, which is 40
                // fixed bytes (12 header bytes plus 4 per property) plus the helper sizes. For
                // example, if all seven helpers returned 4, totalStruct is 68 and the slot holds
                // 0x44, 0x00, 0x00, 0x00.
                binaryData[iCntStartAdd] = (byte)(iCnt & 0xFF); iCntStartAdd++;
                binaryData[iCntStartAdd] = (byte)((iCnt >> 8) & 0xFF);

                //明細データサイズ数
                binaryData[startAddr] = (byte)(totalStruct & 0xFF); startAddr++;
                binaryData[startAddr] = (byte)((totalStruct >> 8) & 0xFF); startAddr++;
                binaryData[startAddr] = (byte)((totalStruct >> 16) & 0xFF); startAddr++;
                binaryData[startAddr] = (byte)((totalStruct >> 24) & 0xFF);

            }

            // dataSize sums totalStruct plus 4 for every record, because it also counts the length
            // slot. In the example above, a single record adds 72.
            return dataSize;
        }
        /// <summary>
        /// バイナリ二進数列変換（二値出力）
        /// </summary>
        /// <param name="DataList">二値出力</param>
        /// <param name="binaryData">バイナリデータ</param>
        /// <returns>データサイズ（＋４）</returns>
        uint GenerateBinaryCodesBinaryOutputData(List<BACnetIPBinaryOutputData> DataList, ref List<byte> binaryData)
        {
            //データサイズ数
            uint dataSize = 0;
            // Each output record has the same header and entry layout as a binary input record,
            // with a different object type key and a different set of properties. An empty list
            // returns 0 and appends nothing.
            for (int i = 0; i < DataList.Count; i++)
            {
                //明細データサイズ数
                uint totalStruct = 0;
                //項目数
                ushort iCnt = 0;
                //明細データ書込ポインタ
                int startAddr = binaryData.Count;

                //明細データ開始マーカ
                binaryData.Add(0xFF);
                binaryData.Add(0xFF);
                binaryData.Add(0xFF);
                binaryData.Add(0xFF);

                //明細データ数
                dataSize += 4;

                //明細キー
                ushort keyCode = (ushort)BACNETIPOBJECTTYPE.binary_output;	//4
                // Only this key word tells a reader that the record is a binary output rather than
                // one of the other object types built in this file.
                binaryData.AddRange(BitConverter.GetBytes(keyCode));
                dataSize += 2;
                totalStruct += 2;

                //明細モード(未使用)
                binaryData.AddRange(new byte[] { 0x00, 0x00 });
                dataSize += 2;
                totalStruct += 2;

                //オブジェクトID
                string str_val = Regex.Replace(DataList[i].Object_Identifier, @"[^\d]", "");
                uint int_Val = 0;
                // As in the other methods, a value with no digits or too many digits leaves the
                // identifier at 0.
                UInt32.TryParse(str_val, out int_Val);
                binaryData.AddRange(BitConverter.GetBytes(int_Val));
                dataSize += 4;
                totalStruct += 4;

                //明細項目シーケンス要素数
                int iCntStartAdd = binaryData.Count;
                //データサイズ数
                binaryData.Add(0xFF);
                binaryData.Add(0xFF);
                dataSize += 2;
                totalStruct += 2;
                //データサイズ
                binaryData.AddRange(new byte[] { 0x00, 0x00 });//2bit
                dataSize += 2;
                totalStruct += 2;

                //オブジェクト名称
                int dataSizeStartAdd = 0;
                ushort iKeyCode = 0;    //キーコード
                ushort iDataSize = 0;   //文字列のデータサイズ数
                ushort iDataSizeRet = 0;   //明細項目のデータサイズ数
                //データサイズ数
                dataSizeStartAdd = binaryData.Count;
                binaryData.Add(0xFF);
                binaryData.Add(0xFF);
                dataSize += 2;
                totalStruct += 2;
                //キーコード
                iKeyCode = (ushort)PROPERTY_IDENTIFIER.object_name;
                binaryData.AddRange(BitConverter.GetBytes(iKeyCode));
                dataSize += 2;
                totalStruct += 2;
                //明細項目のデータサイズ数
                iDataSize = 2;//文字列長
                //文字列データ
                iDataSizeRet = GenerateBinaryCodesStringData(DataList[i].Object_Name, ref binaryData);
                dataSize += iDataSizeRet;
                totalStruct += iDataSizeRet;
                iCnt++;

                iDataSize += iDataSizeRet;
                binaryData[dataSizeStartAdd] = (byte)(iDataSize & 0xFF); dataSizeStartAdd++;
                binaryData[dataSizeStartAdd] = (byte)((iDataSize >> 8) & 0xFF);


                //摘要
                dataSizeStartAdd = binaryData.Count;
                binaryData.Add(0xFF);
                binaryData.Add(0xFF);
                dataSize += 2;
                totalStruct += 2;
                iKeyCode = (ushort)PROPERTY_IDENTIFIER.description;
                binaryData.AddRange(BitConverter.GetBytes(iKeyCode));
                dataSize += 2;
                totalStruct += 2;
                iDataSize = 2;//文字列長
                //文字列データ
                iDataSizeRet = GenerateBinaryCodesStringData(DataList[i].Description, ref binaryData);
                dataSize += iDataSizeRet;
                totalStruct += iDataSizeRet;
                iCnt++;

                iDataSize += iDataSizeRet;
                binaryData[dataSizeStartAdd] = (byte)(iDataSize & 0xFF); dataSizeStartAdd++;
                binaryData[dataSizeStartAdd] = (byte)((iDataSize >> 8) & 0xFF);


                //デバイス種別
                dataSizeStartAdd = binaryData.Count;
                binaryData.Add(0xFF);
                binaryData.Add(0xFF);
                dataSize += 2;
                totalStruct += 2;
                iKeyCode = (ushort)PROPERTY_IDENTIFIER.device_type;
                binaryData.AddRange(BitConverter.GetBytes(iKeyCode));
                dataSize += 2;
                totalStruct += 2;
                iDataSize = 2;//文字列長
                //文字列データ
                iDataSizeRet = GenerateBinaryCodesStringData(DataList[i].Device_Type, ref binaryData);
                dataSize += iDataSizeRet;
                totalStruct += iDataSizeRet;
                iCnt++;

                iDataSize += iDataSizeRet;
                binaryData[dataSizeStartAdd] = (byte)(iDataSize & 0xFF); dataSizeStartAdd++;
                binaryData[dataSizeStartAdd] = (byte)((iDataSize >> 8) & 0xFF);


                //信頼性
                dataSizeStartAdd = binaryData.Count;
                binaryData.Add(0xFF);
                binaryData.Add(0xFF);
                dataSize += 2;
                totalStruct += 2;
                iKeyCode = (ushort)PROPERTY_IDENTIFIER.reliability;
                binaryData.AddRange(BitConverter.GetBytes(iKeyCode));
                dataSize += 2;
                totalStruct += 2;
                iDataSize = 2;//文字列長
                //文字列データ
                iDataSizeRet = GenerateBinaryCodesNumericalData(DataList[i].Reliability, ref binaryData);
                dataSize += iDataSizeRet;
                totalStruct += iDataSizeRet;
                iCnt++;

                iDataSize += iDataSizeRet;
                binaryData[dataSizeStartAdd] = (byte)(iDataSize & 0xFF); dataSizeStartAdd++;
                binaryData[dataSizeStartAdd] = (byte)((iDataSize >> 8) & 0xFF);


                //サービス状態
                dataSizeStartAdd = binaryData.Count;
                binaryData.Add(0xFF);
                binaryData.Add(0xFF);
                dataSize += 2;
                totalStruct += 2;
                iKeyCode = (ushort)PROPERTY_IDENTIFIER.out_of_service;
                binaryData.AddRange(BitConverter.GetBytes(iKeyCode));
                dataSize += 2;
                totalStruct += 2;
                iDataSize = 2;//文字列長
                // Out_Of_Service is turned into 1 or 0 before encoding.
                if (true == DataList[i].Out_Of_Service)
                {
                    iDataSizeRet = GenerateBinaryCodesNumericalData(1, ref binaryData);
                }
                else
                {
                    iDataSizeRet = GenerateBinaryCodesNumericalData(0, ref binaryData);
                }
                dataSize += iDataSizeRet;
                totalStruct += iDataSizeRet;
                iCnt++;

                iDataSize += iDataSizeRet;
                binaryData[dataSizeStartAdd] = (byte)(iDataSize & 0xFF); dataSizeStartAdd++;
                binaryData[dataSizeStartAdd] = (byte)((iDataSize >> 8) & 0xFF);


                //極性反転
                dataSizeStartAdd = binaryData.Count;
                binaryData.Add(0xFF);
                binaryData.Add(0xFF);
                dataSize += 2;
                totalStruct += 2;
                iKeyCode = (ushort)PROPERTY_IDENTIFIER.polarity;
                binaryData.AddRange(BitConverter.GetBytes(iKeyCode));
                dataSize += 2;
                totalStruct += 2;
                iDataSize = 2;//文字列長
                // No present value entry is written for outputs, so Polarity here only produces
                // its own entry (1 or 0) and does not invert any other value.
                if (true == DataList[i].Polarity)
                {
                    iDataSizeRet = GenerateBinaryCodesNumericalData(1, ref binaryData);
                }
                else
                {
                    iDataSizeRet = GenerateBinaryCodesNumericalData(0, ref binaryData);
                }
                dataSize += iDataSizeRet;
                totalStruct += iDataSizeRet;
                iCnt++;

                iDataSize += iDataSizeRet;
                binaryData[dataSizeStartAdd] = (byte)(iDataSize & 0xFF); dataSizeStartAdd++;
                binaryData[dataSizeStartAdd] = (byte)((iDataSize >> 8) & 0xFF);


                // This extra entry, absent from binary input records, stores relinquish_default.
                // Its slot, key and length handling are the same as the other entries.
                dataSizeStartAdd = binaryData.Count;
                binaryData.Add(0xFF);
                binaryData.Add(0xFF);
                dataSize += 2;
                totalStruct += 2;
                iKeyCode = (ushort)PROPERTY_IDENTIFIER.relinquish_default;
                binaryData.AddRange(BitConverter.GetBytes(iKeyCode));
                dataSize += 2;
                totalStruct += 2;
                iDataSize = 2;//文字列長
                // Relinquish_Default is a boolean here, encoded as 1 when true and 0 when false.
                if (true == DataList[i].Relinquish_Default)
                {
                    iDataSizeRet = GenerateBinaryCodesNumericalData(1, ref binaryData);
                }
                else
                {
                    iDataSizeRet = GenerateBinaryCodesNumericalData(0, ref binaryData);
                }
                dataSize += iDataSizeRet;
                totalStruct += iDataSizeRet;
                iCnt++;

                iDataSize += iDataSizeRet;
                binaryData[dataSizeStartAdd] = (byte)(iDataSize & 0xFF); dataSizeStartAdd++;
                binaryData[dataSizeStartAdd] = (byte)((iDataSize >> 8) & 0xFF);

                // Binary output records hold seven properties: name, description, device type,
                // reliability, out-of-service, polarity and relinquish default. The count slot
                // therefore receives 7, and the fixed part of totalStruct is 12 + 7 × 4 = 40 bytes
                // before helper sizes.
                binaryData[iCntStartAdd] = (byte)(iCnt & 0xFF); iCntStartAdd++;
                binaryData[iCntStartAdd] = (byte)((iCnt >> 8) & 0xFF);

                //明細データサイズ数
                binaryData[startAddr] = (byte)(totalStruct & 0xFF); startAddr++;
                binaryData[startAddr] = (byte)((totalStruct >> 8) & 0xFF); startAddr++;
                binaryData[startAddr] = (byte)((totalStruct >> 16) & 0xFF); startAddr++;
                binaryData[startAddr] = (byte)((totalStruct >> 24) & 0xFF);
            }

            // As with the other methods, the result is the sum over all records of totalStruct +
            // 4.
            return dataSize;
        }
        /// <summary>
        /// バイナリ二進数列変換（二値変数）
        /// </summary>
        /// <param name="DataList">二値変数</param>
        /// <param name="binaryData">バイナリデータ</param>
        /// <returns>データサイズ（＋４）</returns>
        uint GenerateBinaryCodesBinaryValueData(List<BACnetIPBinaryValueData> DataList, ref List<byte> binaryData)
        {
            //データサイズ数
            uint dataSize = 0;
            // Binary value records use the same layout but carry fewer properties than inputs or
            // outputs. An empty list returns 0 and appends nothing.
            for (int i = 0; i < DataList.Count; i++)
            {
                //明細データサイズ数
                uint totalStruct = 0;
                //項目数
                ushort iCnt = 0;
                //明細データ書込ポインタ
                int startAddr = binaryData.Count;

                //明細データ開始マーカ
                binaryData.Add(0xFF);
                binaryData.Add(0xFF);
                binaryData.Add(0xFF);
                binaryData.Add(0xFF);
                //明細データ数
                dataSize += 4;

                //明細キー
                ushort keyCode = (ushort)BACNETIPOBJECTTYPE.binary_value;	//5
                // This key word identifies the record as a binary value, and it is the field a
                // reader can use to tell these records apart from the input and output records.
                binaryData.AddRange(BitConverter.GetBytes(keyCode));
                dataSize += 2;
                totalStruct += 2;

                //明細モード(未使用)
                binaryData.AddRange(new byte[] { 0x00, 0x00 });
                dataSize += 2;
                totalStruct += 2;

                //オブジェクトID
                string str_val = Regex.Replace(DataList[i].Object_Identifier, @"[^\d]", "");
                uint int_Val = 0;
                // If the digits cannot be parsed, the object identifier is written as 0.
                UInt32.TryParse(str_val, out int_Val);
                binaryData.AddRange(BitConverter.GetBytes(int_Val));
                dataSize += 4;
                totalStruct += 4;

                //明細項目シーケンス要素数
                int iCntStartAdd = binaryData.Count;
                //データサイズ数
                binaryData.Add(0xFF);
                binaryData.Add(0xFF);
                dataSize += 2;
                totalStruct += 2;
                //データサイズ
                binaryData.AddRange(new byte[] { 0x00, 0x00 });//2bit
                dataSize += 2;
                totalStruct += 2;

                //オブジェクト名称
                int dataSizeStartAdd = 0;
                ushort iKeyCode = 0;    //キーコード
                ushort iDataSize = 0;   //文字列のデータサイズ数
                ushort iDataSizeRet = 0;   //明細項目のデータサイズ数
                //データサイズ数
                dataSizeStartAdd = binaryData.Count;
                binaryData.Add(0xFF);
                binaryData.Add(0xFF);
                dataSize += 2;
                totalStruct += 2;
                //キーコード
                iKeyCode = (ushort)PROPERTY_IDENTIFIER.object_name;
                binaryData.AddRange(BitConverter.GetBytes(iKeyCode));
                dataSize += 2;
                totalStruct += 2;
                //明細項目のデータサイズ数
                iDataSize = 2;//文字列長
                //文字列データ
                iDataSizeRet = GenerateBinaryCodesStringData(DataList[i].Object_Name, ref binaryData);
                dataSize += iDataSizeRet;
                totalStruct += iDataSizeRet;
                iCnt++;

                iDataSize += iDataSizeRet;
                binaryData[dataSizeStartAdd] = (byte)(iDataSize & 0xFF); dataSizeStartAdd++;
                binaryData[dataSizeStartAdd] = (byte)((iDataSize >> 8) & 0xFF);


                //摘要
                dataSizeStartAdd = binaryData.Count;
                binaryData.Add(0xFF);
                binaryData.Add(0xFF);
                dataSize += 2;
                totalStruct += 2;
                iKeyCode = (ushort)PROPERTY_IDENTIFIER.description;
                binaryData.AddRange(BitConverter.GetBytes(iKeyCode));
                dataSize += 2;
                totalStruct += 2;
                iDataSize = 2;//文字列長
                //文字列データ
                iDataSizeRet = GenerateBinaryCodesStringData(DataList[i].Description, ref binaryData);
                dataSize += iDataSizeRet;
                totalStruct += iDataSizeRet;
                iCnt++;

                iDataSize += iDataSizeRet;
                binaryData[dataSizeStartAdd] = (byte)(iDataSize & 0xFF); dataSizeStartAdd++;
                binaryData[dataSizeStartAdd] = (byte)((iDataSize >> 8) & 0xFF);


                //信頼性
                dataSizeStartAdd = binaryData.Count;
                binaryData.Add(0xFF);
                binaryData.Add(0xFF);
                dataSize += 2;
                totalStruct += 2;
                iKeyCode = (ushort)PROPERTY_IDENTIFIER.reliability;
                binaryData.AddRange(BitConverter.GetBytes(iKeyCode));
                dataSize += 2;
                totalStruct += 2;
                iDataSize = 2;//文字列長
                //文字列データ
                iDataSizeRet = GenerateBinaryCodesNumericalData(DataList[i].Reliability, ref binaryData);
                dataSize += iDataSizeRet;
                totalStruct += iDataSizeRet;
                iCnt++;

                iDataSize += iDataSizeRet;
                binaryData[dataSizeStartAdd] = (byte)(iDataSize & 0xFF); dataSizeStartAdd++;
                binaryData[dataSizeStartAdd] = (byte)((iDataSize >> 8) & 0xFF);


                //サービス状態
                dataSizeStartAdd = binaryData.Count;
                binaryData.Add(0xFF);
                binaryData.Add(0xFF);
                dataSize += 2;
                totalStruct += 2;
                iKeyCode = (ushort)PROPERTY_IDENTIFIER.out_of_service;
                binaryData.AddRange(BitConverter.GetBytes(iKeyCode));
                dataSize += 2;
                totalStruct += 2;
                iDataSize = 2;//文字列長
                // Out_Of_Service becomes 1 when true and 0 when false.
                if (true == DataList[i].Out_Of_Service)
                {
                    iDataSizeRet = GenerateBinaryCodesNumericalData(1, ref binaryData);
                }
                else
                {
                    iDataSizeRet = GenerateBinaryCodesNumericalData(0, ref binaryData);
                }
                dataSize += iDataSizeRet;
                totalStruct += iDataSizeRet;
                iCnt++;

                iDataSize += iDataSizeRet;
                binaryData[dataSizeStartAdd] = (byte)(iDataSize & 0xFF); dataSizeStartAdd++;
                binaryData[dataSizeStartAdd] = (byte)((iDataSize >> 8) & 0xFF);


                // The relinquish_default entry follows the out-of-service entry directly, because
                // binary value records have no device type, polarity or present value entries.
                dataSizeStartAdd = binaryData.Count;
                binaryData.Add(0xFF);
                binaryData.Add(0xFF);
                dataSize += 2;
                totalStruct += 2;
                iKeyCode = (ushort)PROPERTY_IDENTIFIER.relinquish_default;
                binaryData.AddRange(BitConverter.GetBytes(iKeyCode));
                dataSize += 2;
                totalStruct += 2;
                iDataSize = 2;//文字列長
                // Relinquish_Default is encoded as 1 when true and 0 when false.
                if (true == DataList[i].Relinquish_Default)
                {
                    iDataSizeRet = GenerateBinaryCodesNumericalData(1, ref binaryData);
                }
                else
                {
                    iDataSizeRet = GenerateBinaryCodesNumericalData(0, ref binaryData);
                }
                dataSize += iDataSizeRet;
                totalStruct += iDataSizeRet;
                iCnt++;

                iDataSize += iDataSizeRet;
                binaryData[dataSizeStartAdd] = (byte)(iDataSize & 0xFF); dataSizeStartAdd++;
                binaryData[dataSizeStartAdd] = (byte)((iDataSize >> 8) & 0xFF);

                // Binary value records hold five properties, so the count slot receives 5. The
                // fixed part of totalStruct is 12 + 5 × 4 = 32 bytes, to which the helper sizes
                // are added.
                binaryData[iCntStartAdd] = (byte)(iCnt & 0xFF); iCntStartAdd++;
                binaryData[iCntStartAdd] = (byte)((iCnt >> 8) & 0xFF);

                //明細データサイズ数
                binaryData[startAddr] = (byte)(totalStruct & 0xFF); startAddr++;
                binaryData[startAddr] = (byte)((totalStruct >> 8) & 0xFF); startAddr++;
                binaryData[startAddr] = (byte)((totalStruct >> 16) & 0xFF); startAddr++;
                binaryData[startAddr] = (byte)((totalStruct >> 24) & 0xFF);
            }

            // The sum of totalStruct + 4 over all binary value records is returned.
            return dataSize;
        }
        /// <summary>
        /// バイナリ二進数列変換（多段値入力）
        /// </summary>
        /// <param name="DataList">多段値入力</param>
        /// <param name="binaryData">バイナリデータ</param>
        /// <returns>データサイズ（＋４）</returns>
        uint GenerateBinaryCodesMultiStateInputData(List<BACnetIPMultiStateInputData> DataList, ref List<byte> binaryData)
        {
            //データサイズ数
            uint dataSize = 0;
            // Multi-state input records use the same header and entry layout, with properties that
            // carry a numeric present value, a state count and a list of state texts. An empty
            // list returns 0.
            for (int i = 0; i < DataList.Count; i++)
            {
                //明細データサイズ数
                uint totalStruct = 0;
                //項目数
                ushort iCnt = 0;
                //明細データ書込ポインタ
                int startAddr = binaryData.Count;

                //明細データ開始マーカ
                binaryData.Add(0xFF);
                binaryData.Add(0xFF);
                binaryData.Add(0xFF);
                binaryData.Add(0xFF);
                //明細データ数
                dataSize += 4;

                //明細キー
                ushort keyCode = (ushort)BACNETIPOBJECTTYPE.multi_state_input;	//13
                // This key word identifies the record as a multi-state input.
                binaryData.AddRange(BitConverter.GetBytes(keyCode));
                dataSize += 2;
                totalStruct += 2;

                //明細モード(未使用)
                binaryData.AddRange(new byte[] { 0x00, 0x00 });
                dataSize += 2;
                totalStruct += 2;

                //オブジェクトID
                string str_val = Regex.Replace(DataList[i].Object_Identifier, @"[^\d]", "");
                uint int_Val = 0;
                // The identifier falls back to 0 when the digits cannot be parsed.
                UInt32.TryParse(str_val, out int_Val);
                binaryData.AddRange(BitConverter.GetBytes(int_Val));
                dataSize += 4;
                totalStruct += 4;

                //明細項目シーケンス要素数
                int iCntStartAdd = binaryData.Count;
                //データサイズ数
                binaryData.Add(0xFF);
                binaryData.Add(0xFF);
                dataSize += 2;
                totalStruct += 2;
                //データサイズ
                binaryData.AddRange(new byte[] { 0x00, 0x00 });//2bit
                dataSize += 2;
                totalStruct += 2;

                //オブジェクト名称
                int dataSizeStartAdd = 0;
                ushort iKeyCode = 0;    //キーコード
                ushort iDataSize = 0;   //文字列のデータサイズ数
                ushort iDataSizeRet = 0;   //明細項目のデータサイズ数
                //データサイズ数
                dataSizeStartAdd = binaryData.Count;
                binaryData.Add(0xFF);
                binaryData.Add(0xFF);
                dataSize += 2;
                totalStruct += 2;
                //キーコード
                iKeyCode = (ushort)PROPERTY_IDENTIFIER.object_name;
                binaryData.AddRange(BitConverter.GetBytes(iKeyCode));
                dataSize += 2;
                totalStruct += 2;
                //明細項目のデータサイズ数
                iDataSize = 2;//文字列長
                //文字列データ
                iDataSizeRet = GenerateBinaryCodesStringData(DataList[i].Object_Name, ref binaryData);
                dataSize += iDataSizeRet;
                totalStruct += iDataSizeRet;
                iCnt++;

                iDataSize += iDataSizeRet;
                binaryData[dataSizeStartAdd] = (byte)(iDataSize & 0xFF); dataSizeStartAdd++;
                binaryData[dataSizeStartAdd] = (byte)((iDataSize >> 8) & 0xFF);


                //present_value
                dataSizeStartAdd = binaryData.Count;
                binaryData.Add(0xFF);
                binaryData.Add(0xFF);
                dataSize += 2;
                totalStruct += 2;
                iKeyCode = (ushort)PROPERTY_IDENTIFIER.present_value;
                binaryData.AddRange(BitConverter.GetBytes(iKeyCode));
                dataSize += 2;
                totalStruct += 2;
                iDataSize = 2;//文字列長
                // Unlike the binary records, the present value is passed to the numeric helper as
                // stored, with no polarity handling and no boolean-to-1/0 mapping.
                iDataSizeRet = GenerateBinaryCodesNumericalData(DataList[i].Present_Value, ref binaryData);
                dataSize += iDataSizeRet;
                totalStruct += iDataSizeRet;
                iCnt++;

                iDataSize += iDataSizeRet;
                binaryData[dataSizeStartAdd] = (byte)(iDataSize & 0xFF); dataSizeStartAdd++;
                binaryData[dataSizeStartAdd] = (byte)((iDataSize >> 8) & 0xFF);


                //摘要
                dataSizeStartAdd = binaryData.Count;
                binaryData.Add(0xFF);
                binaryData.Add(0xFF);
                dataSize += 2;
                totalStruct += 2;
                iKeyCode = (ushort)PROPERTY_IDENTIFIER.description;
                binaryData.AddRange(BitConverter.GetBytes(iKeyCode));
                dataSize += 2;
                totalStruct += 2;
                iDataSize = 2;//文字列長
                //文字列データ
                iDataSizeRet = GenerateBinaryCodesStringData(DataList[i].Description, ref binaryData);
                dataSize += iDataSizeRet;
                totalStruct += iDataSizeRet;
                iCnt++;

                iDataSize += iDataSizeRet;
                binaryData[dataSizeStartAdd] = (byte)(iDataSize & 0xFF); dataSizeStartAdd++;
                binaryData[dataSizeStartAdd] = (byte)((iDataSize >> 8) & 0xFF);


                //デバイス種別
                dataSizeStartAdd = binaryData.Count;
                binaryData.Add(0xFF);
                binaryData.Add(0xFF);
                dataSize += 2;
                totalStruct += 2;
                iKeyCode = (ushort)PROPERTY_IDENTIFIER.device_type;
                binaryData.AddRange(BitConverter.GetBytes(iKeyCode));
                dataSize += 2;
                totalStruct += 2;
                iDataSize = 2;//文字列長
                //文字列データ
                iDataSizeRet = GenerateBinaryCodesStringData(DataList[i].Device_Type, ref binaryData);
                dataSize += iDataSizeRet;
                totalStruct += iDataSizeRet;
                iCnt++;

                iDataSize += iDataSizeRet;
                binaryData[dataSizeStartAdd] = (byte)(iDataSize & 0xFF); dataSizeStartAdd++;
                binaryData[dataSizeStartAdd] = (byte)((iDataSize >> 8) & 0xFF);


                //信頼性
                dataSizeStartAdd = binaryData.Count;
                binaryData.Add(0xFF);
                binaryData.Add(0xFF);
                dataSize += 2;
                totalStruct += 2;
                iKeyCode = (ushort)PROPERTY_IDENTIFIER.reliability;
                binaryData.AddRange(BitConverter.GetBytes(iKeyCode));
                dataSize += 2;
                totalStruct += 2;
                iDataSize = 2;//文字列長
                // Reliability goes to the numeric helper unchanged, as in the binary records.
                iDataSizeRet = GenerateBinaryCodesNumericalData(DataList[i].Reliability, ref binaryData);
                dataSize += iDataSizeRet;
                totalStruct += iDataSizeRet;
                iCnt++;

                iDataSize += iDataSizeRet;
                binaryData[dataSizeStartAdd] = (byte)(iDataSize & 0xFF); dataSizeStartAdd++;
                binaryData[dataSizeStartAdd] = (byte)((iDataSize >> 8) & 0xFF);


                //サービス状態
                dataSizeStartAdd = binaryData.Count;
                binaryData.Add(0xFF);
                binaryData.Add(0xFF);
                dataSize += 2;
                totalStruct += 2;
                iKeyCode = (ushort)PROPERTY_IDENTIFIER.out_of_service;
                binaryData.AddRange(BitConverter.GetBytes(iKeyCode));
                dataSize += 2;
                totalStruct += 2;
                iDataSize = 2;//文字列長
                // Out_Of_Service becomes 1 when true and 0 when false.
                if (true == DataList[i].Out_Of_Service)
                {
                    iDataSizeRet = GenerateBinaryCodesNumericalData(1, ref binaryData);
                }
                else
                {
                    iDataSizeRet = GenerateBinaryCodesNumericalData(0, ref binaryData);
                }
                dataSize += iDataSizeRet;
                totalStruct += iDataSizeRet;
                iCnt++;

                iDataSize += iDataSizeRet;
                binaryData[dataSizeStartAdd] = (byte)(iDataSize & 0xFF); dataSizeStartAdd++;
                binaryData[dataSizeStartAdd] = (byte)((iDataSize >> 8) & 0xFF);


                //設定サイズ
                dataSizeStartAdd = binaryData.Count;
                binaryData.Add(0xFF);
                binaryData.Add(0xFF);
                dataSize += 2;
                totalStruct += 2;
                iKeyCode = (ushort)PROPERTY_IDENTIFIER.number_of_states;
                binaryData.AddRange(BitConverter.GetBytes(iKeyCode));
                dataSize += 2;
                totalStruct += 2;
                iDataSize = 2;//文字列長
                // Number_Of_States is encoded as a plain number. The code does not check it
                // against the number of entries in State_Text.
                iDataSizeRet = GenerateBinaryCodesNumericalData(DataList[i].Number_Of_States, ref binaryData);
                dataSize += iDataSizeRet;
                totalStruct += iDataSizeRet;
                iCnt++;

                iDataSize += iDataSizeRet;
                binaryData[dataSizeStartAdd] = (byte)(iDataSize & 0xFF); dataSizeStartAdd++;
                binaryData[dataSizeStartAdd] = (byte)((iDataSize >> 8) & 0xFF);


                //テキスト配列
                dataSizeStartAdd = binaryData.Count;
                binaryData.Add(0xFF);
                binaryData.Add(0xFF);
                dataSize += 2;
                totalStruct += 2;
                iKeyCode = (ushort)PROPERTY_IDENTIFIER.state_text;
                binaryData.AddRange(BitConverter.GetBytes(iKeyCode));
                dataSize += 2;
                totalStruct += 2;
                iDataSize = 2;//文字列長
                // State_Text goes through the string-array helper, and its returned size is used
                // like any other value size, so the entry's length is 2 plus that size.
                iDataSizeRet = GenerateBinaryCodesStringArrayData(DataList[i].State_Text, ref binaryData);
                dataSize += iDataSizeRet;
                totalStruct += iDataSizeRet;
                iCnt++;

                iDataSize += iDataSizeRet;
                binaryData[dataSizeStartAdd] = (byte)(iDataSize & 0xFF); dataSizeStartAdd++;
                binaryData[dataSizeStartAdd] = (byte)((iDataSize >> 8) & 0xFF);

                // Multi-state input records hold eight properties, so the count slot receives 8.
                // The fixed part of totalStruct is 12 + 8 × 4 = 44 bytes plus the helper sizes,
                // and the total is then written into the record's leading slot, low byte first.
                binaryData[iCntStartAdd] = (byte)(iCnt & 0xFF); iCntStartAdd++;
                binaryData[iCntStartAdd] = (byte)((iCnt >> 8) & 0xFF);

                //明細データサイズ数
                binaryData[startAddr] = (byte)(totalStruct & 0xFF); startAddr++;
                binaryData[startAddr] = (byte)((totalStruct >> 8) & 0xFF); startAddr++;
                binaryData[startAddr] = (byte)((totalStruct >> 16) & 0xFF); startAddr++;
                binaryData[startAddr] = (byte)((totalStruct >> 24) & 0xFF);
            }

            // Each record adds totalStruct + 4 to the returned total. For example, a record with a
            // totalStruct of 100 adds 104.
            return dataSize;
        }
    }
}

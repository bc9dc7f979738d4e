/*
 * Serializes Multi State Output, Multi State Value, Device and Network Port object data into one
 * growing byte list, each object becoming a length-prefixed section. Every section has the same
 * layout: a 4-byte section length, a 2-byte object type, 2 zero bytes, a 4-byte object number, a
 * 2-byte property count and 2 zero bytes. Then comes one segment per property: a 2-byte segment
 * length, a 2-byte property id, and the bytes appended by the shared string, string-array or
 * numeric helpers. Lengths and counts are unknown until the helpers have written their data, so
 * each is first reserved with 0xff bytes at a remembered index and overwritten afterwards, low
 * byte first. Each method appends at the end of binaryData and returns the byte total it counted,
 * so calls can be chained on the same list. The Device and Network Port output also depends on the
 * instance field bacnetIPBaseData.ProtocolRevision.
 */
using GartaVan.BACNet.Interface;
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;

namespace GartaVan.BACNet.DataClasses
{
    /// <summary>
    /// BACnet通訊表
    /// </summary>
    public partial class BACnetIPDataTable : IBACnetIPDataTable
    {
        /// <summary>
        /// 生成Multi State Output Object的Binary Codes(二進制數據檔)
        /// </summary>
        /// <param name="DataList">資料集合</param>
        /// <param name="binaryData">輸出的二進制數據檔</param>
        /// <returns>數據大小(Byte)</returns>
        uint GenerateBinaryCodesMultiStateOutputData(List<BACnetIPMultiStateOutputData> DataList, ref List<byte> binaryData)
        {
            // 紀錄數據總大小(Byte)
            uint listHeaderSize = 0;

            // Each list entry becomes one complete section appended after whatever binaryData
            // already holds. An empty list appends nothing and the method returns 0. A null list
            // throws on DataList.Count before anything is written.
            for (int i = 0; i < DataList.Count; i++)
            {
                // Item數量紀錄(LSB)
                uint itemNumCount = 0;

                // Item數量紀錄(不用顛倒)
                ushort itemNum = 0;

                // 標頭Size顛倒位置
                int listHeaderSizeRevertPosition = binaryData.Count;
                // Reserve the 4-byte section length with 0xff, because its value is only known
                // after every property has been written; it is patched at
                // listHeaderSizeRevertPosition at the end of this iteration. The saved index stays
                // correct only because nothing inserts into or removes from binaryData in between;
                // the helpers only add to the end.
                binaryData.Add(0xff); // Length
                binaryData.Add(0xff);
                binaryData.Add(0xff);
                binaryData.Add(0xff);
                // listHeaderSize counts these 4 bytes but itemNumCount does not. As a result, the
                // section length patched in later covers only the bytes after the length field,
                // while the returned total includes the field.
                listHeaderSize += 4;

                // Object Type
                ushort objType = 14; // 需顛倒: 0E=14 Multi State Output;
                // BitConverter.GetBytes on a ushort yields exactly 2 bytes, in the platform byte
                // order reported by BitConverter.IsLittleEndian; the value 14 is the object type
                // stored for Multi State Output sections.
                binaryData.AddRange(BitConverter.GetBytes(objType));
                listHeaderSize += 2;
                itemNumCount += 2;
                // Two zero bytes follow the type, so the object number starts at offset 8 from the
                // start of the section; they count toward both running sizes.
                binaryData.Add(0x00); // 預留
                binaryData.Add(0x00);
                listHeaderSize += 2;
                itemNumCount += 2;

                // Object Section
                string p = DataList[i].Object_Identifier;
                // Keep only the decimal digits of the identifier text, so "MSO:12" becomes "12";
                // digits from separate groups are joined, so "A1-2" also becomes "12". A null
                // Object_Identifier makes Regex.Replace throw, and the 0xff placeholders and
                // header bytes already added stay in binaryData.
                string p_v_string = Regex.Replace(p, @"[^\d]", "");

                // Object識別號碼
                uint objID = 0;
                // The TryParse result is ignored. When no digits remain or the number exceeds
                // uint.MaxValue (4294967295), parsing fails and objID is 0, so the section is
                // still written with object number 0.
                uint.TryParse(p_v_string, out objID);
                // The object number takes 4 bytes from BitConverter, bringing the bytes counted in
                // itemNumCount to 8 so far.
                binaryData.AddRange(BitConverter.GetBytes(objID));
                listHeaderSize += 4;
                itemNumCount += 4;

                // Property Range
                int PropertyRangeSizeRevertPosition = binaryData.Count;
                // Reserve 2 bytes for the property count; itemNum is patched in here once all
                // property segments have been written.
                binaryData.Add(0xff); // Length
                binaryData.Add(0xff);
                listHeaderSize += 2;
                itemNumCount += 2;
                // Two more zero bytes end the fixed header. Before any property is added, the
                // header totals 16 bytes in listHeaderSize and 12 in itemNumCount.
                binaryData.Add(0x00); // 預留
                binaryData.Add(0x00);
                listHeaderSize += 2;
                itemNumCount += 2;

                // 內文
                // Property Segment
                int PropertySegmentSizeRevertPosition = 0;

                // Property Header (不需顛倒 小端)
                ushort PropertyHeaderID = 0;
                // Byte count reported by a helper for the current property's data. It is assigned
                // without a cast, so each helper's return type converts implicitly to ushort.
                ushort PropertyHeaderDataSize = 0;
                // CheckSum holds the segment length rather than a checksum: 2 for the property id
                // plus the data bytes, excluding the 2-byte length field itself. As a ushort
                // compound sum, it keeps only the low 16 bits.
                ushort CheckSum = 0;

                // Object Name
                PropertySegmentSizeRevertPosition = binaryData.Count; // 記錄Property尺寸的位置
                // Each property segment is laid out as a 2-byte length, a 2-byte property id, then
                // data. The length is reserved here and patched only after the helper has appended
                // the data.
                binaryData.Add(0xff); // Length
                binaryData.Add(0xff);
                listHeaderSize += 2;
                itemNumCount += 2;
                PropertyHeaderID = 77; //需顛倒: 4Dh = 77 Object Name
                binaryData.AddRange(BitConverter.GetBytes(PropertyHeaderID));
                listHeaderSize += 2;
                itemNumCount += 2;
                // Start the segment length at 2 so it includes the property id just written.
                CheckSum = 2;
                // The string helper appends the encoded Object_Name to binaryData and returns its
                // size. That size is added to both running totals and to the segment length,
                // keeping all three in step.
                PropertyHeaderDataSize = GenerateBinaryCodesStringData(DataList[i].Object_Name, ref binaryData);
                listHeaderSize += PropertyHeaderDataSize;
                itemNumCount += PropertyHeaderDataSize;
                // One more property toward the count patched into the Property Range field after
                // the last segment.
                itemNum++;
                CheckSum += PropertyHeaderDataSize;
                // Write the segment length low byte first at the reserved position. For example, a
                // 10-byte name encoding gives CheckSum 12, stored as 0x0C then 0x00.
                binaryData[PropertySegmentSizeRevertPosition] = (byte)((CheckSum >> 0) & 0xff);
                PropertySegmentSizeRevertPosition++;
                binaryData[PropertySegmentSizeRevertPosition] = (byte)((CheckSum >> 8) & 0xff);

                // Description
                PropertySegmentSizeRevertPosition = binaryData.Count; // 記錄Property尺寸的位置
                // Description repeats the Object Name steps with property id 28. Each segment must
                // patch its own length before the next begins, because the next reserved position
                // is taken from binaryData.Count.
                binaryData.Add(0xff); // Length
                binaryData.Add(0xff);
                listHeaderSize += 2;
                itemNumCount += 2;
                PropertyHeaderID = 28; //需顛倒: 1Ch = 28 Description
                binaryData.AddRange(BitConverter.GetBytes(PropertyHeaderID));
                listHeaderSize += 2;
                itemNumCount += 2;
                CheckSum = 2;
                PropertyHeaderDataSize = GenerateBinaryCodesStringData(DataList[i].Description, ref binaryData);
                listHeaderSize += PropertyHeaderDataSize;
                itemNumCount += PropertyHeaderDataSize;
                itemNum++;
                CheckSum += PropertyHeaderDataSize;
                binaryData[PropertySegmentSizeRevertPosition] = (byte)((CheckSum >> 0) & 0xff);
                PropertySegmentSizeRevertPosition++;
                binaryData[PropertySegmentSizeRevertPosition] = (byte)((CheckSum >> 8) & 0xff);

                // Device Type
                PropertySegmentSizeRevertPosition = binaryData.Count; // 記錄Property尺寸的位置
                // Device_Type is written as a string segment with id 31. This property appears in
                // the Multi State Output section but not in the Multi State Value section below.
                binaryData.Add(0xff); // Length
                binaryData.Add(0xff);
                listHeaderSize += 2;
                itemNumCount += 2;
                PropertyHeaderID = 31; //需顛倒: 1Fh = 31(Device_Type)
                binaryData.AddRange(BitConverter.GetBytes(PropertyHeaderID));
                listHeaderSize += 2;
                itemNumCount += 2;
                CheckSum = 2;
                PropertyHeaderDataSize = GenerateBinaryCodesStringData(DataList[i].Device_Type, ref binaryData);
                listHeaderSize += PropertyHeaderDataSize;
                itemNumCount += PropertyHeaderDataSize;
                itemNum++;
                CheckSum += PropertyHeaderDataSize;
                binaryData[PropertySegmentSizeRevertPosition] = (byte)((CheckSum >> 0) & 0xff);
                PropertySegmentSizeRevertPosition++;
                binaryData[PropertySegmentSizeRevertPosition] = (byte)((CheckSum >> 8) & 0xff);

                // Reliability
                PropertySegmentSizeRevertPosition = binaryData.Count; // 記錄Property尺寸的位置
                // Reliability goes through the numeric helper rather than the string helper; its
                // segment length is 2 plus whatever byte count that helper reports.
                binaryData.Add(0xff); // Length
                binaryData.Add(0xff);
                listHeaderSize += 2;
                itemNumCount += 2;
                PropertyHeaderID = 103; //需顛倒: 67h = 103 (Reliability)
                binaryData.AddRange(BitConverter.GetBytes(PropertyHeaderID));
                listHeaderSize += 2;
                itemNumCount += 2;
                CheckSum = 2;
                // If the numeric helper reports, say, 4 bytes, CheckSum becomes 6 and both running
                // totals grow by 4 here on top of the 4 segment header bytes already counted.
                PropertyHeaderDataSize = GenerateBinaryCodesNumericalData(DataList[i].Reliability, ref binaryData);
                listHeaderSize += PropertyHeaderDataSize;
                itemNumCount += PropertyHeaderDataSize;
                itemNum++;
                CheckSum += PropertyHeaderDataSize;
                binaryData[PropertySegmentSizeRevertPosition] = (byte)((CheckSum >> 0) & 0xff);
                PropertySegmentSizeRevertPosition++;
                binaryData[PropertySegmentSizeRevertPosition] = (byte)((CheckSum >> 8) & 0xff);

                // Out_Of_Service
                PropertySegmentSizeRevertPosition = binaryData.Count; // 記錄Property尺寸的位置
                binaryData.Add(0xff); // Length
                binaryData.Add(0xff);
                listHeaderSize += 2;
                itemNumCount += 2;
                PropertyHeaderID = 81; //需顛倒: 51h = 81 (Out_Of_Service)
                binaryData.AddRange(BitConverter.GetBytes(PropertyHeaderID));
                listHeaderSize += 2;
                itemNumCount += 2;
                CheckSum = 2;
                // The boolean is passed to the numeric helper as the number 1 or 0, so both
                // branches produce a segment of the same shape and only the value differs.
                if (DataList[i].Out_Of_Service == true) //Bool型態要轉為Binary Enumerate(1,0)
                {
                    PropertyHeaderDataSize = GenerateBinaryCodesNumericalData(1, ref binaryData);
                }
                else
                {
                    PropertyHeaderDataSize = GenerateBinaryCodesNumericalData(0, ref binaryData);
                }
                // The size from whichever branch ran is accounted for identically, so the totals
                // stay correct for either value.
                listHeaderSize += PropertyHeaderDataSize;
                itemNumCount += PropertyHeaderDataSize;
                itemNum++;
                CheckSum += PropertyHeaderDataSize;
                binaryData[PropertySegmentSizeRevertPosition] = (byte)((CheckSum >> 0) & 0xff);
                PropertySegmentSizeRevertPosition++;
                binaryData[PropertySegmentSizeRevertPosition] = (byte)((CheckSum >> 8) & 0xff);

                // Relinquish_Default
                PropertySegmentSizeRevertPosition = binaryData.Count; // 記錄Property尺寸的位置
                // Relinquish_Default and Number_Of_States below are both written through the
                // numeric helper with the same reserve, write, then patch steps.
                binaryData.Add(0xff); // Length
                binaryData.Add(0xff);
                listHeaderSize += 2;
                itemNumCount += 2;
                PropertyHeaderID = 104; //需顛倒: 68h = 104 (Relinquish_Default)
                binaryData.AddRange(BitConverter.GetBytes(PropertyHeaderID));
                listHeaderSize += 2;
                itemNumCount += 2;
                CheckSum = 2;
                PropertyHeaderDataSize = GenerateBinaryCodesNumericalData(DataList[i].Relinquish_Default, ref binaryData);
                listHeaderSize += PropertyHeaderDataSize;
                itemNumCount += PropertyHeaderDataSize;
                itemNum++;
                CheckSum += PropertyHeaderDataSize;
                binaryData[PropertySegmentSizeRevertPosition] = (byte)((CheckSum >> 0) & 0xff);
                PropertySegmentSizeRevertPosition++;
                binaryData[PropertySegmentSizeRevertPosition] = (byte)((CheckSum >> 8) & 0xff);

                // Number_Of_States
                PropertySegmentSizeRevertPosition = binaryData.Count; // 記錄Property尺寸的位置
                binaryData.Add(0xff); // Length
                binaryData.Add(0xff);
                listHeaderSize += 2;
                itemNumCount += 2;
                PropertyHeaderID = 74; //需顛倒: 4Ah = 74(Number_Of_States)
                binaryData.AddRange(BitConverter.GetBytes(PropertyHeaderID));
                listHeaderSize += 2;
                itemNumCount += 2;
                CheckSum = 2;
                PropertyHeaderDataSize = GenerateBinaryCodesNumericalData(DataList[i].Number_Of_States, ref binaryData);
                listHeaderSize += PropertyHeaderDataSize;
                itemNumCount += PropertyHeaderDataSize;
                itemNum++;
                CheckSum += PropertyHeaderDataSize;
                binaryData[PropertySegmentSizeRevertPosition] = (byte)((CheckSum >> 0) & 0xff);
                PropertySegmentSizeRevertPosition++;
                binaryData[PropertySegmentSizeRevertPosition] = (byte)((CheckSum >> 8) & 0xff);

                // State_Text
                PropertySegmentSizeRevertPosition = binaryData.Count; // 記錄Property尺寸的位置
                // State_Text is the only property passed to the string-array helper. Its reported
                // size covers the whole array's bytes, and the segment length adds only the 2-byte
                // id on top.
                binaryData.Add(0xff); // Length
                binaryData.Add(0xff);
                listHeaderSize += 2;
                itemNumCount += 2;
                PropertyHeaderID = 110; //需顛倒: 6Eh = 110(State_Text)
                binaryData.AddRange(BitConverter.GetBytes(PropertyHeaderID));
                listHeaderSize += 2;
                itemNumCount += 2;
                CheckSum = 2;
                PropertyHeaderDataSize = GenerateBinaryCodesStringArrayData(DataList[i].State_Text, ref binaryData);
                listHeaderSize += PropertyHeaderDataSize;
                itemNumCount += PropertyHeaderDataSize;
                itemNum++;
                CheckSum += PropertyHeaderDataSize;
                binaryData[PropertySegmentSizeRevertPosition] = (byte)((CheckSum >> 0) & 0xff);
                PropertySegmentSizeRevertPosition++;
                binaryData[PropertySegmentSizeRevertPosition] = (byte)((CheckSum >> 8) & 0xff);

                // 記錄前面的 Property個數
                binaryData[PropertyRangeSizeRevertPosition] = (byte)((itemNum >> 0) & 0xff);
                // The property count goes into the Property Range placeholder low byte first. Here
                // it is always 8, because all eight segments are written unconditionally.
                PropertyRangeSizeRevertPosition++;
                binaryData[PropertyRangeSizeRevertPosition] = (byte)((itemNum >> 8) & 0xff);

                // 依照内文大小，記錄标頭的 Section的Size 顛倒
                binaryData[listHeaderSizeRevertPosition] = (byte)((itemNumCount >> 0) & 0xff);
                // The section length is itemNumCount, written in four bytes low byte first. With 8
                // properties it equals 12 fixed bytes plus 8 × 4 segment header bytes plus all
                // data sizes. For data totalling 60 bytes that is 104, while listHeaderSize grows
                // by 108 for this object.
                listHeaderSizeRevertPosition++;
                binaryData[listHeaderSizeRevertPosition] = (byte)((itemNumCount >> 8) & 0xff);
                listHeaderSizeRevertPosition++;
                binaryData[listHeaderSizeRevertPosition] = (byte)((itemNumCount >> 16) & 0xff);
                listHeaderSizeRevertPosition++;
                binaryData[listHeaderSizeRevertPosition] = (byte)((itemNumCount >> 24) & 0xff);
            }

            // Per section, listHeaderSize grows by exactly itemNumCount + 4. The total therefore
            // equals the bytes this call added to binaryData, provided each helper's reported size
            // matches what it appended.
            return listHeaderSize;
        }
        /// <summary>
        /// 生成Multi State Value Object的Binary Codes(二進制數據檔)
        /// </summary>
        /// <param name="DataList">資料集合</param>
        /// <param name="binaryData">輸出的二進制數據檔</param>
        /// <returns>數據大小(Byte)</returns>
        uint GenerateBinaryCodesMultiStateValueData(List<BACnetIPMultiStateValueData> DataList, ref List<byte> binaryData)
        {
            // 紀錄數據總大小(Byte)
            uint listHeaderSize = 0;

            // Builds one section per entry with the same layout and the same reserve-then-patch
            // steps as the Multi State Output method; an empty list returns 0 and appends nothing.
            for (int i = 0; i < DataList.Count; i++)
            {
                // Item數量紀錄(LSB)
                uint itemNumCount = 0;

                // Item數量紀錄(不用顛倒)
                ushort itemNum = 0;

                // 標頭Size顛倒位置
                int listHeaderSizeRevertPosition = binaryData.Count;
                // Reserve the section length; it is patched from itemNumCount once this entry's
                // properties are complete.
                binaryData.Add(0xff); // Length
                binaryData.Add(0xff);
                binaryData.Add(0xff);
                binaryData.Add(0xff);
                listHeaderSize += 4;

                // Object Type
                ushort objType = 19; // 需顛倒: 13=19 Multi State Value;
                // Object type 19 is stored for these sections; the rest of the fixed 16-byte
                // header is built exactly as in the output method.
                binaryData.AddRange(BitConverter.GetBytes(objType));
                listHeaderSize += 2;
                itemNumCount += 2;
                binaryData.Add(0x00); // 預留
                binaryData.Add(0x00);
                listHeaderSize += 2;
                itemNumCount += 2;

                // Object Section
                string p = DataList[i].Object_Identifier;
                // Same digit extraction as above: non-digit characters are removed before parsing.
                string p_v_string = Regex.Replace(p, @"[^\d]", "");

                // Object識別號碼
                uint objID = 0;
                // A failed parse, such as one with no digits or one too large for uint, leaves
                // objID at 0, and the section is still written.
                uint.TryParse(p_v_string, out objID);
                binaryData.AddRange(BitConverter.GetBytes(objID));
                listHeaderSize += 4;
                itemNumCount += 4;

                // Property Range
                int PropertyRangeSizeRevertPosition = binaryData.Count;
                // Reserve the property count, patched later with itemNum.
                binaryData.Add(0xff); // Length
                binaryData.Add(0xff);
                listHeaderSize += 2;
                itemNumCount += 2;
                binaryData.Add(0x00); // 預留
                binaryData.Add(0x00);
                listHeaderSize += 2;
                itemNumCount += 2;

                // 內文
                // Property Segment
                int PropertySegmentSizeRevertPosition = 0;

                // Property Header (不需顛倒 小端)
                ushort PropertyHeaderID = 0;
                ushort PropertyHeaderDataSize = 0;
                ushort CheckSum = 0;

                // Object Name
                PropertySegmentSizeRevertPosition = binaryData.Count; // 記錄Property尺寸的位置
                binaryData.Add(0xff); // Length
                binaryData.Add(0xff);
                listHeaderSize += 2;
                itemNumCount += 2;
                PropertyHeaderID = 77; //需顛倒: 4Dh = 77 Object Name
                binaryData.AddRange(BitConverter.GetBytes(PropertyHeaderID));
                listHeaderSize += 2;
                itemNumCount += 2;
                // Segment length again starts at 2 for the id, with the string helper's size added
                // after it runs.
                CheckSum = 2;
                PropertyHeaderDataSize = GenerateBinaryCodesStringData(DataList[i].Object_Name, ref binaryData);
                listHeaderSize += PropertyHeaderDataSize;
                itemNumCount += PropertyHeaderDataSize;
                itemNum++;
                CheckSum += PropertyHeaderDataSize;
                binaryData[PropertySegmentSizeRevertPosition] = (byte)((CheckSum >> 0) & 0xff);
                PropertySegmentSizeRevertPosition++;
                binaryData[PropertySegmentSizeRevertPosition] = (byte)((CheckSum >> 8) & 0xff);

                // Description
                PropertySegmentSizeRevertPosition = binaryData.Count; // 記錄Property尺寸的位置
                binaryData.Add(0xff); // Length
                binaryData.Add(0xff);
                listHeaderSize += 2;
                itemNumCount += 2;
                PropertyHeaderID = 28; //需顛倒: 1Ch = 28 Description
                binaryData.AddRange(BitConverter.GetBytes(PropertyHeaderID));
                listHeaderSize += 2;
                itemNumCount += 2;
                CheckSum = 2;
                PropertyHeaderDataSize = GenerateBinaryCodesStringData(DataList[i].Description, ref binaryData);
                listHeaderSize += PropertyHeaderDataSize;
                itemNumCount += PropertyHeaderDataSize;
                itemNum++;
                CheckSum += PropertyHeaderDataSize;
                binaryData[PropertySegmentSizeRevertPosition] = (byte)((CheckSum >> 0) & 0xff);
                PropertySegmentSizeRevertPosition++;
                binaryData[PropertySegmentSizeRevertPosition] = (byte)((CheckSum >> 8) & 0xff);

                // Reliability
                PropertySegmentSizeRevertPosition = binaryData.Count; // 記錄Property尺寸的位置
                // Unlike the output object, no Device_Type segment is written here. Reliability
                // directly follows Description, and this section has seven properties.
                binaryData.Add(0xff); // Length
                binaryData.Add(0xff);
                listHeaderSize += 2;
                itemNumCount += 2;
                PropertyHeaderID = 103; //需顛倒: 67h = 103 (Reliability)
                binaryData.AddRange(BitConverter.GetBytes(PropertyHeaderID));
                listHeaderSize += 2;
                itemNumCount += 2;
                CheckSum = 2;
                PropertyHeaderDataSize = GenerateBinaryCodesNumericalData(DataList[i].Reliability, ref binaryData);
                listHeaderSize += PropertyHeaderDataSize;
                itemNumCount += PropertyHeaderDataSize;
                itemNum++;
                CheckSum += PropertyHeaderDataSize;
                binaryData[PropertySegmentSizeRevertPosition] = (byte)((CheckSum >> 0) & 0xff);
                PropertySegmentSizeRevertPosition++;
                binaryData[PropertySegmentSizeRevertPosition] = (byte)((CheckSum >> 8) & 0xff);

                // Out_Of_Service
                PropertySegmentSizeRevertPosition = binaryData.Count; // 記錄Property尺寸的位置
                binaryData.Add(0xff); // Length
                binaryData.Add(0xff);
                listHeaderSize += 2;
                itemNumCount += 2;
                PropertyHeaderID = 81; //需顛倒: 51h = 81 (Out_Of_Service)
                binaryData.AddRange(BitConverter.GetBytes(PropertyHeaderID));
                listHeaderSize += 2;
                itemNumCount += 2;
                CheckSum = 2;
                // Out_Of_Service is again mapped to 1 or 0 for the numeric helper.
                if (DataList[i].Out_Of_Service == true) //Bool型態要轉為Binary Enumerate(1,0)
                {
                    PropertyHeaderDataSize = GenerateBinaryCodesNumericalData(1, ref binaryData);
                }
                else
                {
                    PropertyHeaderDataSize = GenerateBinaryCodesNumericalData(0, ref binaryData);
                }
                listHeaderSize += PropertyHeaderDataSize;
                itemNumCount += PropertyHeaderDataSize;
                itemNum++;
                CheckSum += PropertyHeaderDataSize;
                binaryData[PropertySegmentSizeRevertPosition] = (byte)((CheckSum >> 0) & 0xff);
                PropertySegmentSizeRevertPosition++;
                binaryData[PropertySegmentSizeRevertPosition] = (byte)((CheckSum >> 8) & 0xff);

                // Relinquish_Default
                PropertySegmentSizeRevertPosition = binaryData.Count; // 記錄Property尺寸的位置
                binaryData.Add(0xff); // Length
                binaryData.Add(0xff);
                listHeaderSize += 2;
                itemNumCount += 2;
                PropertyHeaderID = 104; //需顛倒: 68h = 104 (Relinquish_Default)
                binaryData.AddRange(BitConverter.GetBytes(PropertyHeaderID));
                listHeaderSize += 2;
                itemNumCount += 2;
                CheckSum = 2;
                // Relinquish_Default goes to the numeric helper unchanged; its reported size feeds
                // the segment length and both totals.
                PropertyHeaderDataSize = GenerateBinaryCodesNumericalData(DataList[i].Relinquish_Default, ref binaryData);
                listHeaderSize += PropertyHeaderDataSize;
                itemNumCount += PropertyHeaderDataSize;
                itemNum++;
                CheckSum += PropertyHeaderDataSize;
                binaryData[PropertySegmentSizeRevertPosition] = (byte)((CheckSum >> 0) & 0xff);
                PropertySegmentSizeRevertPosition++;
                binaryData[PropertySegmentSizeRevertPosition] = (byte)((CheckSum >> 8) & 0xff);

                // Number_Of_States
                PropertySegmentSizeRevertPosition = binaryData.Count; // 記錄Property尺寸的位置
                binaryData.Add(0xff); // Length
                binaryData.Add(0xff);
                listHeaderSize += 2;
                itemNumCount += 2;
                PropertyHeaderID = 74; //需顛倒: 4Ah = 74(Number_Of_States)
                binaryData.AddRange(BitConverter.GetBytes(PropertyHeaderID));
                listHeaderSize += 2;
                itemNumCount += 2;
                CheckSum = 2;
                PropertyHeaderDataSize = GenerateBinaryCodesNumericalData(DataList[i].Number_Of_States, ref binaryData);
                listHeaderSize += PropertyHeaderDataSize;
                itemNumCount += PropertyHeaderDataSize;
                itemNum++;
                CheckSum += PropertyHeaderDataSize;
                binaryData[PropertySegmentSizeRevertPosition] = (byte)((CheckSum >> 0) & 0xff);
                PropertySegmentSizeRevertPosition++;
                binaryData[PropertySegmentSizeRevertPosition] = (byte)((CheckSum >> 8) & 0xff);

                // State_Text
                PropertySegmentSizeRevertPosition = binaryData.Count; // 記錄Property尺寸的位置
                binaryData.Add(0xff); // Length
                binaryData.Add(0xff);
                listHeaderSize += 2;
                itemNumCount += 2;
                PropertyHeaderID = 110; //需顛倒: 6Eh = 110(State_Text)
                binaryData.AddRange(BitConverter.GetBytes(PropertyHeaderID));
                listHeaderSize += 2;
                itemNumCount += 2;
                CheckSum = 2;
                // State_Text uses the string-array helper, as in the output object.
                PropertyHeaderDataSize = GenerateBinaryCodesStringArrayData(DataList[i].State_Text, ref binaryData);
                listHeaderSize += PropertyHeaderDataSize;
                itemNumCount += PropertyHeaderDataSize;
                itemNum++;
                CheckSum += PropertyHeaderDataSize;
                binaryData[PropertySegmentSizeRevertPosition] = (byte)((CheckSum >> 0) & 0xff);
                PropertySegmentSizeRevertPosition++;
                binaryData[PropertySegmentSizeRevertPosition] = (byte)((CheckSum >> 8) & 0xff);

                // 記錄前面的 Property個數
                binaryData[PropertyRangeSizeRevertPosition] = (byte)((itemNum >> 0) & 0xff);
                // The count written here is always 7: Object Name, Description, Reliability,
                // Out_Of_Service, Relinquish_Default, Number_Of_States and State_Text.
                PropertyRangeSizeRevertPosition++;
                binaryData[PropertyRangeSizeRevertPosition] = (byte)((itemNum >> 8) & 0xff);

                // 依照内文大小，記錄标頭的 Section的Size 顛倒
                binaryData[listHeaderSizeRevertPosition] = (byte)((itemNumCount >> 0) & 0xff);
                // The section length is 12 + 7 × 4 = 40 bytes plus the data sizes, stored low byte
                // first across the four reserved bytes.
                listHeaderSizeRevertPosition++;
                binaryData[listHeaderSizeRevertPosition] = (byte)((itemNumCount >> 8) & 0xff);
                listHeaderSizeRevertPosition++;
                binaryData[listHeaderSizeRevertPosition] = (byte)((itemNumCount >> 16) & 0xff);
                listHeaderSizeRevertPosition++;
                binaryData[listHeaderSizeRevertPosition] = (byte)((itemNumCount >> 24) & 0xff);
            }

            // Returns the summed size of all sections, each including its 4-byte length field.
            return listHeaderSize;
        }

        /// <summary>
        /// 生成Device Object的Binary Codes(二進制數據檔)
        /// </summary>
        /// <param name="Data">資料</param>
        /// <param name="binaryData">輸出的二進制數據檔</param>
        /// <returns>數據大小(Byte)</returns>
        uint GenerateBinaryCodesDeviceData(BACnetIPDeviceData Data, ref List<byte> binaryData)
        {
            // 紀錄數據總大小(Byte)
            uint listHeaderSize = 0;

            // Item數量紀錄(LSB)
            uint itemNumCount = 0;

            // Item數量紀錄(不用顛倒)
            ushort itemNum = 0;

            // 標頭Size顛倒位置
            int listHeaderSizeRevertPosition = binaryData.Count;
            // Only one section is produced, for the single Data object, unlike the list-based
            // methods above. The 4-byte length is reserved now and patched at the end.
            binaryData.Add(0xff); // Length
            binaryData.Add(0xff);
            binaryData.Add(0xff);
            binaryData.Add(0xff);
            listHeaderSize += 4;

            // Object Type
            ushort objType = 8;  //08h = 8 Device Object  
            // Object type 8 is stored for the Device section.
            binaryData.AddRange(BitConverter.GetBytes(objType));
            listHeaderSize += 2;
            itemNumCount += 2;
            binaryData.Add(0x00); // 預留
            binaryData.Add(0x00);
            listHeaderSize += 2;
            itemNumCount += 2;

            // Device Object Identifier
            uint deviceObjHead = 0; //Device Object識別號碼恆為0
            // The object number is written as the constant 0, not taken from Data.
            binaryData.AddRange(BitConverter.GetBytes(deviceObjHead));
            listHeaderSize += 4;
            itemNumCount += 4;

            // Property Range
            int PropertyRangeSizeRevertPosition = binaryData.Count;
            // Property count placeholder; the final count depends on the ProtocolRevision branch
            // below.
            binaryData.Add(0xff); // Length
            binaryData.Add(0xff);
            listHeaderSize += 2;
            itemNumCount += 2;
            binaryData.Add(0x00); // 預留
            binaryData.Add(0x00);
            listHeaderSize += 2;
            itemNumCount += 2;

            // 內文
            // Property Segment
            int PropertySegmentSizeRevertPosition = 0;

            // Property Header (不需顛倒 小端)
            ushort PropertyHeaderID = 0;
            ushort PropertyHeaderDataSize = 0;
            ushort CheckSum = 0;

            // Object Name
            PropertySegmentSizeRevertPosition = binaryData.Count; // 記錄Property尺寸的位置
            // The first five segments are all strings and are written regardless of
            // ProtocolRevision: Object Name, Description, Model_Name, Application_Software_Version
            // and Location.
            binaryData.Add(0xff); // Length
            binaryData.Add(0xff);
            listHeaderSize += 2;
            itemNumCount += 2;
            PropertyHeaderID = 77; //需顛倒: 4Dh = 77 Object Name
            binaryData.AddRange(BitConverter.GetBytes(PropertyHeaderID));
            listHeaderSize += 2;
            itemNumCount += 2;
            CheckSum = 2;
            PropertyHeaderDataSize = GenerateBinaryCodesStringData(Data.Object_Name, ref binaryData);
            listHeaderSize += PropertyHeaderDataSize;
            itemNumCount += PropertyHeaderDataSize;
            itemNum++;
            CheckSum += PropertyHeaderDataSize;
            binaryData[PropertySegmentSizeRevertPosition] = (byte)((CheckSum >> 0) & 0xff);
            PropertySegmentSizeRevertPosition++;
            binaryData[PropertySegmentSizeRevertPosition] = (byte)((CheckSum >> 8) & 0xff);

            // Description
            PropertySegmentSizeRevertPosition = binaryData.Count; // 記錄Property尺寸的位置
            binaryData.Add(0xff); // Length
            binaryData.Add(0xff);
            listHeaderSize += 2;
            itemNumCount += 2;
            PropertyHeaderID = 28; //需顛倒: 1Ch = 28 Description
            binaryData.AddRange(BitConverter.GetBytes(PropertyHeaderID));
            listHeaderSize += 2;
            itemNumCount += 2;
            CheckSum = 2;
            PropertyHeaderDataSize = GenerateBinaryCodesStringData(Data.Description, ref binaryData);
            listHeaderSize += PropertyHeaderDataSize;
            itemNumCount += PropertyHeaderDataSize;
            itemNum++;
            CheckSum += PropertyHeaderDataSize;
            binaryData[PropertySegmentSizeRevertPosition] = (byte)((CheckSum >> 0) & 0xff);
            PropertySegmentSizeRevertPosition++;
            binaryData[PropertySegmentSizeRevertPosition] = (byte)((CheckSum >> 8) & 0xff);

            // Model_Name
            PropertySegmentSizeRevertPosition = binaryData.Count; // 記錄Property尺寸的位置
            // Model_Name follows the same string segment steps with id 70.
            binaryData.Add(0xff); // Length
            binaryData.Add(0xff);
            listHeaderSize += 2;
            itemNumCount += 2;
            PropertyHeaderID = 70; //需顛倒: 46h = 70 Model_Name
            binaryData.AddRange(BitConverter.GetBytes(PropertyHeaderID));
            listHeaderSize += 2;
            itemNumCount += 2;
            CheckSum = 2;
            PropertyHeaderDataSize = GenerateBinaryCodesStringData(Data.Model_Name, ref binaryData);
            listHeaderSize += PropertyHeaderDataSize;
            itemNumCount += PropertyHeaderDataSize;
            itemNum++;
            CheckSum += PropertyHeaderDataSize;
            binaryData[PropertySegmentSizeRevertPosition] = (byte)((CheckSum >> 0) & 0xff);
            PropertySegmentSizeRevertPosition++;
            binaryData[PropertySegmentSizeRevertPosition] = (byte)((CheckSum >> 8) & 0xff);

            // Application_Software_Version
            PropertySegmentSizeRevertPosition = binaryData.Count; // 記錄Property尺寸的位置
            // Application_Software_Version is likewise written as a string segment, here with id
            // 12.
            binaryData.Add(0xff); // Length
            binaryData.Add(0xff);
            listHeaderSize += 2;
            itemNumCount += 2;
            PropertyHeaderID = 12; //需顛倒: 0Ch = 12 Application_Software_Version
            binaryData.AddRange(BitConverter.GetBytes(PropertyHeaderID));
            listHeaderSize += 2;
            itemNumCount += 2;
            CheckSum = 2;
            PropertyHeaderDataSize = GenerateBinaryCodesStringData(Data.Application_Software_Version, ref binaryData);
            listHeaderSize += PropertyHeaderDataSize;
            itemNumCount += PropertyHeaderDataSize;
            itemNum++;
            CheckSum += PropertyHeaderDataSize;
            binaryData[PropertySegmentSizeRevertPosition] = (byte)((CheckSum >> 0) & 0xff);
            PropertySegmentSizeRevertPosition++;
            binaryData[PropertySegmentSizeRevertPosition] = (byte)((CheckSum >> 8) & 0xff);

            // Location
            PropertySegmentSizeRevertPosition = binaryData.Count; // 記錄Property尺寸的位置
            // Location is the last segment written unconditionally. If ProtocolRevision is 0, the
            // counts are patched straight after it.
            binaryData.Add(0xff); // Length
            binaryData.Add(0xff);
            listHeaderSize += 2;
            itemNumCount += 2;
            PropertyHeaderID = 58; //需顛倒: 3Ah = 58 Location
            binaryData.AddRange(BitConverter.GetBytes(PropertyHeaderID));
            listHeaderSize += 2;
            itemNumCount += 2;
            CheckSum = 2;
            PropertyHeaderDataSize = GenerateBinaryCodesStringData(Data.Location, ref binaryData);
            listHeaderSize += PropertyHeaderDataSize;
            itemNumCount += PropertyHeaderDataSize;
            itemNum++;
            CheckSum += PropertyHeaderDataSize;
            binaryData[PropertySegmentSizeRevertPosition] = (byte)((CheckSum >> 0) & 0xff);
            PropertySegmentSizeRevertPosition++;
            binaryData[PropertySegmentSizeRevertPosition] = (byte)((CheckSum >> 8) & 0xff);

            // The five extra segments below are written only when the instance field
            // bacnetIPBaseData.ProtocolRevision is nonzero. The same field decides whether
            // GenerateBinaryCodesNetworkportData writes anything, so the extra Device properties
            // and the Network Port section appear together.
            if (bacnetIPBaseData.ProtocolRevision != (uint)0)
            {
                // Max_APDU_Length_Accepted
                PropertySegmentSizeRevertPosition = binaryData.Count; // 記錄Property尺寸的位置
                binaryData.Add(0xff); // Length
                binaryData.Add(0xff);
                listHeaderSize += 2;
                itemNumCount += 2;
                PropertyHeaderID = 62; //需顛倒: 3Eh = 62  Max_APDU_Length_Accepted
                binaryData.AddRange(BitConverter.GetBytes(PropertyHeaderID));
                listHeaderSize += 2;
                itemNumCount += 2;
                CheckSum = 2;
                // The value is cast to int before it is passed to the numeric helper, as are the
                // other three APDU values below.
                PropertyHeaderDataSize = GenerateBinaryCodesNumericalData((int)Data.Max_APDU_Length_Accepted, ref binaryData);
                listHeaderSize += PropertyHeaderDataSize;
                itemNumCount += PropertyHeaderDataSize;
                itemNum++;
                CheckSum += PropertyHeaderDataSize;
                binaryData[PropertySegmentSizeRevertPosition] = (byte)((CheckSum >> 0) & 0xff);
                PropertySegmentSizeRevertPosition++;
                binaryData[PropertySegmentSizeRevertPosition] = (byte)((CheckSum >> 8) & 0xff);

                // APDU_Segment_Timeout
                PropertySegmentSizeRevertPosition = binaryData.Count; // 記錄Property尺寸的位置
                binaryData.Add(0xff); // Length
                binaryData.Add(0xff);
                listHeaderSize += 2;
                itemNumCount += 2;
                PropertyHeaderID = 10; //需顛倒: 0Ah = 10 APDU_Segment_Timeout
                binaryData.AddRange(BitConverter.GetBytes(PropertyHeaderID));
                listHeaderSize += 2;
                itemNumCount += 2;
                CheckSum = 2;
                // APDU_Segment_Timeout uses id 10 and the same numeric segment steps.
                PropertyHeaderDataSize = GenerateBinaryCodesNumericalData((int)Data.APDU_Segment_Timeout, ref binaryData);
                listHeaderSize += PropertyHeaderDataSize;
                itemNumCount += PropertyHeaderDataSize;
                itemNum++;
                CheckSum += PropertyHeaderDataSize;
                binaryData[PropertySegmentSizeRevertPosition] = (byte)((CheckSum >> 0) & 0xff);
                PropertySegmentSizeRevertPosition++;
                binaryData[PropertySegmentSizeRevertPosition] = (byte)((CheckSum >> 8) & 0xff);

                // APDU_Timeout
                PropertySegmentSizeRevertPosition = binaryData.Count; // 記錄Property尺寸的位置
                binaryData.Add(0xff); // Length
                binaryData.Add(0xff);
                listHeaderSize += 2;
                itemNumCount += 2;
                PropertyHeaderID = 11; //需顛倒: 0Bh = 11 APDU_Timeout
                binaryData.AddRange(BitConverter.GetBytes(PropertyHeaderID));
                listHeaderSize += 2;
                itemNumCount += 2;
                CheckSum = 2;
                // APDU_Timeout uses id 11; its segment length is again 2 plus the numeric helper's
                // size.
                PropertyHeaderDataSize = GenerateBinaryCodesNumericalData((int)Data.APDU_Timeout, ref binaryData);
                listHeaderSize += PropertyHeaderDataSize;
                itemNumCount += PropertyHeaderDataSize;
                itemNum++;
                CheckSum += PropertyHeaderDataSize;
                binaryData[PropertySegmentSizeRevertPosition] = (byte)((CheckSum >> 0) & 0xff);
                PropertySegmentSizeRevertPosition++;
                binaryData[PropertySegmentSizeRevertPosition] = (byte)((CheckSum >> 8) & 0xff);

                // Number_of_APDU_Retries
                PropertySegmentSizeRevertPosition = binaryData.Count; // 記錄Property尺寸的位置
                binaryData.Add(0xff); // Length
                binaryData.Add(0xff);
                listHeaderSize += 2;
                itemNumCount += 2;
                PropertyHeaderID = 73; //需顛倒: 49h = 73 Number_of_APDU_Retries
                binaryData.AddRange(BitConverter.GetBytes(PropertyHeaderID));
                listHeaderSize += 2;
                itemNumCount += 2;
                CheckSum = 2;
                // Number_of_APDU_Retries uses id 73 and is the last numeric segment in this block.
                PropertyHeaderDataSize = GenerateBinaryCodesNumericalData((int)Data.Number_of_APDU_Retries, ref binaryData);
                listHeaderSize += PropertyHeaderDataSize;
                itemNumCount += PropertyHeaderDataSize;
                itemNum++;
                CheckSum += PropertyHeaderDataSize;
                binaryData[PropertySegmentSizeRevertPosition] = (byte)((CheckSum >> 0) & 0xff);
                PropertySegmentSizeRevertPosition++;
                binaryData[PropertySegmentSizeRevertPosition] = (byte)((CheckSum >> 8) & 0xff);

                // Profile_Name
                PropertySegmentSizeRevertPosition = binaryData.Count; // 記錄Property尺寸的位置
                binaryData.Add(0xff); // Length
                binaryData.Add(0xff);
                listHeaderSize += 2;
                itemNumCount += 2;
                // Profile_Name closes the conditional block and goes through the string helper,
                // unlike the four numeric APDU segments before it.
                PropertyHeaderID = 168; //需顛倒: A8h = 168  Profile_Name
                binaryData.AddRange(BitConverter.GetBytes(PropertyHeaderID));
                listHeaderSize += 2;
                itemNumCount += 2;
                CheckSum = 2;
                PropertyHeaderDataSize = GenerateBinaryCodesStringData(Data.Profile_Name, ref binaryData);
                listHeaderSize += PropertyHeaderDataSize;
                itemNumCount += PropertyHeaderDataSize;
                itemNum++;
                CheckSum += PropertyHeaderDataSize;
                binaryData[PropertySegmentSizeRevertPosition] = (byte)((CheckSum >> 0) & 0xff);
                PropertySegmentSizeRevertPosition++;
                binaryData[PropertySegmentSizeRevertPosition] = (byte)((CheckSum >> 8) & 0xff);
            }

            // 記錄前面的 Property個數
            binaryData[PropertyRangeSizeRevertPosition] = (byte)((itemNum >> 0) & 0xff);
            // itemNum is 5 when ProtocolRevision is 0 and 10 otherwise; it is written low byte
            // first into the Property Range placeholder.
            PropertyRangeSizeRevertPosition++;
            binaryData[PropertyRangeSizeRevertPosition] = (byte)((itemNum >> 8) & 0xff);

            // 依照内文大小，記錄标頭的 Section的Size 顛倒
            binaryData[listHeaderSizeRevertPosition] = (byte)((itemNumCount >> 0) & 0xff);
            // The section length is 12 fixed bytes plus 4 per property plus data: 32 bytes before
            // data sizes with 5 properties, or 52 with 10.
            listHeaderSizeRevertPosition++;
            binaryData[listHeaderSizeRevertPosition] = (byte)((itemNumCount >> 8) & 0xff);
            listHeaderSizeRevertPosition++;
            binaryData[listHeaderSizeRevertPosition] = (byte)((itemNumCount >> 16) & 0xff);
            listHeaderSizeRevertPosition++;
            binaryData[listHeaderSizeRevertPosition] = (byte)((itemNumCount >> 24) & 0xff);

            // Returns this one section's size including its 4-byte length field, which is
            // itemNumCount + 4.
            return listHeaderSize;
        }

        // 生成Network Port Object的Binary Codes(二進制數據檔)
        uint GenerateBinaryCodesNetworkportData(BACnetIPNetworkPortData Data, BACnetIPBaseData baseData, ref List<byte> binaryData)
        {
            // 紀錄數據總大小(Byte)
            uint listHeaderSize = 0;

            //沒有Network port Object，直接返回
            if (bacnetIPBaseData.ProtocolRevision == (uint)0)
            {
                // When ProtocolRevision is 0, nothing is appended and 0 is returned, so adding the
                // result to a running total leaves it unchanged.
                return listHeaderSize;
            }

            // Item數量紀錄(LSB)
            uint itemNumCount = 0;

            // Item數量紀錄(不用顛倒)
            ushort itemNum = 0;

            // 標頭Size顛倒位置
            int listHeaderSizeRevertPosition = binaryData.Count;
            // Reserve the section length as in the other methods; it is patched from itemNumCount
            // after the two segments.
            binaryData.Add(0xff); // Length
            binaryData.Add(0xff);
            binaryData.Add(0xff);
            binaryData.Add(0xff);
            listHeaderSize += 4;

            // Object Type
            ushort objType = 56; // 需顛倒: 38h=56 NetworkPort;
            // Object type 56 is stored for the Network Port section.
            binaryData.AddRange(BitConverter.GetBytes(objType));
            listHeaderSize += 2;
            itemNumCount += 2;
            binaryData.Add(0x00); // 預留
            binaryData.Add(0x00);
            listHeaderSize += 2;
            itemNumCount += 2;

            // Object Instance
            uint objIns = 0;
            // The instance number is written as the constant 0.
            binaryData.AddRange(BitConverter.GetBytes(objIns));
            listHeaderSize += 4;
            itemNumCount += 4;

            // Property Range
            int PropertyRangeSizeRevertPosition = binaryData.Count;
            // Property count placeholder, patched to 2 below.
            binaryData.Add(0xff); // Length
            binaryData.Add(0xff);
            listHeaderSize += 2;
            itemNumCount += 2;
            binaryData.Add(0x00); // 預留
            binaryData.Add(0x00);
            listHeaderSize += 2;
            itemNumCount += 2;

            // 內文
            // Property Segment
            int PropertySegmentSizeRevertPosition = 0;

            // Property Header (不需顛倒 小端)
            ushort PropertyHeaderID = 0;
            ushort PropertyHeaderDataSize = 0;
            ushort CheckSum = 0;

            // Object Name
            PropertySegmentSizeRevertPosition = binaryData.Count; // 記錄Property尺寸的位置
            // Only two segments are written, Object Name and Description, each with the same
            // reserve, id, data, then patch steps.
            binaryData.Add(0xff); // Length
            binaryData.Add(0xff);
            listHeaderSize += 2;
            itemNumCount += 2;
            PropertyHeaderID = 77; //需顛倒: 4Dh = 77 Object Name
            binaryData.AddRange(BitConverter.GetBytes(PropertyHeaderID));
            listHeaderSize += 2;
            itemNumCount += 2;
            CheckSum = 2;
            // The string helper's size feeds the segment length and both totals, as in every other
            // segment.
            PropertyHeaderDataSize = GenerateBinaryCodesStringData(Data.Object_Name, ref binaryData);
            listHeaderSize += PropertyHeaderDataSize;
            itemNumCount += PropertyHeaderDataSize;
            itemNum++;
            CheckSum += PropertyHeaderDataSize;
            binaryData[PropertySegmentSizeRevertPosition] = (byte)((CheckSum >> 0) & 0xff);
            PropertySegmentSizeRevertPosition++;
            binaryData[PropertySegmentSizeRevertPosition] = (byte)((CheckSum >> 8) & 0xff);

            // Description
            PropertySegmentSizeRevertPosition = binaryData.Count; // 記錄Property尺寸的位置
            binaryData.Add(0xff); // Length
            binaryData.Add(0xff);
            listHeaderSize += 2;
            itemNumCount += 2;
            PropertyHeaderID = 28; //需顛倒: 1Ch = 28 Description
            binaryData.AddRange(BitConverter.GetBytes(PropertyHeaderID));
            listHeaderSize += 2;
            itemNumCount += 2;
            CheckSum = 2;
            // Description is the final segment; its length is patched before the counts are
            // written.
            PropertyHeaderDataSize = GenerateBinaryCodesStringData(Data.Description, ref binaryData);
            listHeaderSize += PropertyHeaderDataSize;
            itemNumCount += PropertyHeaderDataSize;
            itemNum++;
            CheckSum += PropertyHeaderDataSize;
            binaryData[PropertySegmentSizeRevertPosition] = (byte)((CheckSum >> 0) & 0xff);
            PropertySegmentSizeRevertPosition++;
            binaryData[PropertySegmentSizeRevertPosition] = (byte)((CheckSum >> 8) & 0xff);

            // 記錄前面的 Property個數
            binaryData[PropertyRangeSizeRevertPosition] = (byte)((itemNum >> 0) & 0xff);
            // The count stored here is always 2, low byte first.
            PropertyRangeSizeRevertPosition++;
            binaryData[PropertyRangeSizeRevertPosition] = (byte)((itemNum >> 8) & 0xff);

            // 依照内文大小，記錄标頭的 Section的Size 顛倒
            binaryData[listHeaderSizeRevertPosition] = (byte)((itemNumCount >> 0) & 0xff);
            // The section length is 12 + 2 × 4 = 20 bytes plus the two string data sizes, stored
            // low byte first.
            listHeaderSizeRevertPosition++;
            binaryData[listHeaderSizeRevertPosition] = (byte)((itemNumCount >> 8) & 0xff);
            listHeaderSizeRevertPosition++;
            binaryData[listHeaderSizeRevertPosition] = (byte)((itemNumCount >> 16) & 0xff);
            listHeaderSizeRevertPosition++;
            binaryData[listHeaderSizeRevertPosition] = (byte)((itemNumCount >> 24) & 0xff);

            // The returned size includes the 4-byte length field, so it equals itemNumCount + 4.
            return listHeaderSize;
        }
    }
}

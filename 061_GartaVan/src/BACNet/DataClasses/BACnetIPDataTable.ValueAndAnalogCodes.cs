/*
 * Serializes lists of analog input, analog output and analog value entries into the caller's
 * List<byte>, one record per entry. Each record generator first appends 0xFF placeholder bytes for
 * the record size, the field count and every field size. It then appends a fixed header and one
 * field per property, building each value through the string and numerical helpers. Once the sizes
 * are known, it overwrites the placeholders. The helpers append a type tag, two zero bytes and the
 * payload, pad strings to a 4-byte boundary, and return the number of bytes they added, which
 * callers sum into field, record and overall totals. Min_Pres_Value and Max_Pres_Value fields are
 * added only when the base data's ProtocolRevision is nonzero.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using GartaVan.BACNet.Interface;

namespace GartaVan.BACNet.DataClasses
{
    public partial class BACnetIPDataTable : IBACnetIPDataTable
    {
        /// <summary>
        /// Appends a string as a 2-byte byte length, two zero bytes and its UTF-8 bytes zero-padded
        /// to a multiple of 4, with no type tag in front, and returns the number of bytes appended.
        /// For "ABCDE" (5 bytes) it adds 2 + 2 + 5 + 3 padding = 12 bytes; an empty string adds
        /// only the 4-byte prefix.
        /// </summary>
        private UInt16 GenerateBinaryCodesDefaultStringData(string dat, ref List<byte> binaryData)
        {
            UInt16 nByteCount = 0;

            // The length recorded below is the UTF-8 byte count, not the character count, so a
            // character that encodes to several bytes counts several times; a null string throws
            // here before anything is appended.
            byte[] asCharArray = Encoding.UTF8.GetBytes(dat);

            // The byte count is held as Int16 and written as exactly two bytes, so the encoded
            // text has to stay within that range for the prefix and the copy loop to agree.
            Int16 count = (Int16)asCharArray.Count();

            // nCleanByte is only used when nRemainByte is nonzero; for a length that is already a
            // multiple of 4 it would be 4, which is why the padding step below is guarded rather
            // than always adding nCleanByte zeros.
            int nRemainByte = count % 4;
            int nCleanByte = 4 - nRemainByte;

            // BitConverter writes the two length bytes in the platform's byte order.
            binaryData.AddRange(BitConverter.GetBytes(count));
            nByteCount += (UInt16)2;

            // Two zero bytes follow the length so the prefix is 4 bytes long and the text starts
            // on a 4-byte boundary relative to it.
            binaryData.Add(0);
            binaryData.Add(0);

            nByteCount += (UInt16)2;

            for (int i = 0; i < count; i++)
            {
                binaryData.Add(asCharArray[i]);

                nByteCount++;
            }

            // Padding brings the text up to the next multiple of 4; for 6 text bytes the remainder
            // is 2, so 2 zeros are added.
            if (nRemainByte != 0)
            {
                for (int i = 0; i < nCleanByte; i++)
                {
                    binaryData.Add(0);

                    nByteCount++;
                }
            }

            // The returned count covers prefix, text and padding, the same quantity the record
            // generators add into their field and record sizes.
            return nByteCount;
        }

        /// <summary>
        /// Same layout as GenerateBinaryCodesDefaultStringData, but preceded by a 2-byte type tag
        /// of 1 and two more zero bytes, giving an 8-byte header before the padded UTF-8 text. For
        /// "AB" the result is 8 + 2 + 2 padding = 12 bytes; an empty string yields 8. The record
        /// generators call this for every string-valued property and fold the returned count into
        /// both the field size and the record size.
        /// </summary>
        private UInt16 GenerateBinaryCodesStringData(string dat, ref List<byte> binaryData)
        {
            UInt16 nByteCount = 0;

            // This helper writes tag 1; the array helper writes 2 and both numerical helpers write
            // 0.
            UInt16 nDataStringType = 1;

            binaryData.AddRange(BitConverter.GetBytes(nDataStringType));
            nByteCount += (UInt16)2;

            // These zeros fill the tag out to 4 bytes before the length field.
            binaryData.Add(0);
            binaryData.Add(0);

            nByteCount += (UInt16)2;

            // Encoding happens after the tag is already appended, so a null string throws with the
            // tag and its zeros already in binaryData.
            byte[] asCharArray = Encoding.UTF8.GetBytes(dat);
            Int16 count = (Int16)asCharArray.Count();

            int nRemainByte = count % 4;
            int nCleanByte = 4 - nRemainByte;

            // The length field counts encoded bytes only, not the padding added below: the stored
            // length of 5 for "ABCDE" is followed by 8 bytes of text and padding.
            binaryData.AddRange(BitConverter.GetBytes(count));
            nByteCount += (UInt16)2;

            binaryData.Add(0);
            binaryData.Add(0);

            nByteCount += (UInt16)2;

            for (int i = 0; i < count; i++)
            {
                binaryData.Add(asCharArray[i]);

                nByteCount++;
            }

            // Zero padding to the next 4-byte boundary; with 5 text bytes, 3 zeros are added and
            // the method returns 16.
            if (nRemainByte != 0)
            {
                for (int i = 0; i < nCleanByte; i++)
                {
                    binaryData.Add(0);

                    nByteCount++;
                }
            }

            return nByteCount;
        }

        /// <summary>
        /// Appends a string array as tag 2, two zero bytes, a 2-byte total byte count, a 2-byte
        /// string count, then each string as a 2-byte length, two zero bytes and its UTF-8 bytes
        /// padded to a multiple of 4. The total is computed in a first pass so it can be written
        /// before the strings themselves. For ["A", "BCDE"] the method appends 4 + 2 + 2 + 8 + 8 =
        /// 24 bytes and returns 24.
        /// </summary>
        private UInt16 GenerateBinaryCodesStringArrayData(string[] dat, ref List<byte> binaryData)
        {
            UInt16 nByteCount = 0;
            // Tag 2 distinguishes this array layout from the single-string tag 1.
            UInt16 nDataStringType = 2;

            binaryData.AddRange(BitConverter.GetBytes(nDataStringType));
            nByteCount += (UInt16)2;

            binaryData.Add(0);
            binaryData.Add(0);

            nByteCount += (UInt16)2;

            // nTotalDataStrByteCount covers the string-count field and every string entry after
            // it, but not the tag, its zeros or the total field itself.
            UInt16 nTotalDataStringCount = 0;
            UInt16 nTotalDataStrByteCount = 0;

            // The starting 2 accounts for the 2-byte string-count field written right after the
            // total.
            nTotalDataStrByteCount += 2;

            UInt16 nTempByte;
            for (int i = 0; i < dat.Length; i++)
            {
                // The two additions of 2 per string match the 2-byte length and the 2 zero bytes
                // written for each entry in the second loop.
                nTotalDataStrByteCount += 2;

                nTotalDataStrByteCount += 2;

                // GetByteCount has to agree with the GetBytes call in the second loop, or the
                // total written ahead of the strings would not match the bytes that follow.
                int nStrByteLength = Encoding.UTF8.GetByteCount(dat[i]);

                // The outer % 4 turns a would-be padding of 4 into 0: a 4-byte string gets no pad
                // bytes, a 1-byte string gets 3. For ["A", "BCDE"] the total becomes 2 + (4 + 1 +
                // 3) + (4 + 4 + 0) = 18.
                nTempByte = (UInt16)((4 - (nStrByteLength % 4)) % 4);

                nTotalDataStrByteCount += (UInt16)(nStrByteLength + nTempByte);

            }

            // Written here, ahead of the entries, which is why the sizes had to be computed in the
            // pass above.
            binaryData.AddRange(BitConverter.GetBytes(nTotalDataStrByteCount));
            nByteCount += (UInt16)2;


            // The string count is the array length cast to UInt16; an empty array writes a count
            // of 0 and a total of 2 with no entries, and the method returns 8.
            nTotalDataStringCount = (UInt16)dat.Length;
            binaryData.AddRange(BitConverter.GetBytes(nTotalDataStringCount));
            nByteCount += (UInt16)2;

            for (int nDataIndex = 0; nDataIndex < nTotalDataStringCount; nDataIndex++)
            {

                byte[] asCharArray = Encoding.UTF8.GetBytes(dat[nDataIndex]);
                // The stored length is the unpadded UTF-8 byte count of this entry.
                UInt16 nValidCharCount = (UInt16)asCharArray.Count();

                binaryData.AddRange(BitConverter.GetBytes(nValidCharCount));
                nByteCount += (UInt16)2;

                binaryData.Add(0);
                binaryData.Add(0);

                nByteCount += (UInt16)2;

                // Grows the array one zero byte at a time until its length is a multiple of 4,
                // matching the padding counted in the first pass.
                while (asCharArray.Length % 4 != 0)
                {
                    Array.Resize(ref asCharArray, asCharArray.Length + 1);
                    //Empty char
                    asCharArray[asCharArray.Length - 1] = 0;
                }

                binaryData.AddRange(asCharArray);
                // The padded length is added, so nByteCount equals the bytes actually appended.
                nByteCount += (UInt16)(asCharArray.Length);
            }

            // The return value is 6 more than the total field, because it also counts the tag, its
            // two zeros and the total field itself: 24 against 18 in the example above.
            return nByteCount;
        }



        /// <summary>
        /// Appends a numerical field as a 2-byte tag of 0, two zero bytes and the 4-byte float,
        /// always returning 8. Every float property in the records, such as Present_Value,
        /// Resolution and COV_Increment, takes this form, so each such field gets a size of 2 + 8 =
        /// 10.
        /// </summary>
        private UInt16 GenerateBinaryCodesNumericalDataFloat(float dat, ref List<byte> binaryData)
        {
            UInt16 nByteCount = 0;
            // Tag 0 is shared with the int version below, so the tag alone does not say whether
            // the 4 value bytes hold a float or an int.
            UInt16 nDataNumericalDataType = 0;

            binaryData.AddRange(BitConverter.GetBytes(nDataNumericalDataType));
            nByteCount += (UInt16)2;

            binaryData.Add(0);
            binaryData.Add(0);

            nByteCount += (UInt16)2;

            // BitConverter emits the float's IEEE 754 bytes in the platform's byte order.
            binaryData.AddRange(BitConverter.GetBytes(dat));
            nByteCount += (UInt16)4;

            return nByteCount;
        }

        /// <summary>
        /// Int counterpart of the float helper: the same tag 0, two zero bytes and the 4-byte int,
        /// 8 bytes in all. Reliability, Units and the 1 or 0 written for Out_Of_Service go through
        /// here.
        /// </summary>
        private UInt16 GenerateBinaryCodesNumericalData(int dat, ref List<byte> binaryData)
        {
            UInt16 nByteCount = 0;
            UInt16 nDataNumericalDataType = 0;

            binaryData.AddRange(BitConverter.GetBytes(nDataNumericalDataType));
            nByteCount += (UInt16)2;

            binaryData.Add(0);
            binaryData.Add(0);

            nByteCount += (UInt16)2;

            // The int is written with BitConverter in platform byte order, like the float.
            binaryData.AddRange(BitConverter.GetBytes(dat));
            nByteCount += (UInt16)4;

            return nByteCount;
        }

        /// <summary>
        /// Appends one record per analog input entry and returns the total bytes appended,
        /// including each record's 4-byte size slot. A record holds a 4-byte size, option 0, two
        /// reserved bytes, a 4-byte instance number, a 2-byte field count, two reserved bytes, then
        /// one field per property. Each field is a 2-byte field size, a 2-byte property identifier
        /// and a helper-produced value. An empty list appends nothing and returns 0.
        /// </summary>
        private UInt32 GenerateBinaryCodesAnalogInputData(List<BACnetIPAnalogInputData> DataList, BACnetIPBaseData bacnetIPBaseData, ref List<byte> binaryData)
        {
            // Running total across all records; unlike nRecordSize it also counts the 4-byte size
            // slot at the start of each record.
            UInt32 nByteCount = 0;


            //產生Data CodeBlock
            for (int i = 0; i < DataList.Count; i++)
            {
                // Per-record accumulators: nRecordSize measures everything after the 4-byte size
                // slot, and nRecordDataCount counts fields as they are appended so the count slot
                // can be filled in afterwards.
                UInt32 nRecordSize = 0;
                UInt16 nRecordDataCount = 0;

                // The index of the size slot is saved before the 0xFF placeholders are added. It
                // is an absolute index into binaryData, so appending after existing content works,
                // and the four bytes are overwritten at the end of the record.
                int nRecordSizePosition = binaryData.Count;
                //預留空間
                binaryData.Add(0xFF);
                binaryData.Add(0xFF);
                binaryData.Add(0xFF);
                binaryData.Add(0xFF);

                // Only nByteCount grows here, because the record size does not include its own
                // slot.
                nByteCount += 4;

                //Option
                UInt16 nOption = 0;
                // This generator writes option 0; the analog output and analog value generators
                // write 1 and 2, the only header difference between the three record kinds.
                binaryData.AddRange(BitConverter.GetBytes(nOption));
                nByteCount += 2;
                nRecordSize += 2;

                //Reserved
                binaryData.AddRange(new byte[2]);
                nByteCount += 2;
                nRecordSize += 2;

                //ObjectID 
                string stInstanceDev = System.Text.RegularExpressions.Regex.Replace(DataList[i].Object_Identifier, @"[^\d]", "");

                UInt32 nInstanceNumber = 0;
                // When the stripped text is empty or does not fit a UInt32, TryParse fails and
                // sets nInstanceNumber to 0, so the record is still written with instance 0.
                UInt32.TryParse(stInstanceDev, out nInstanceNumber);

                // The instance number takes 4 bytes in platform byte order; nRecordSize is now 8.
                binaryData.AddRange(BitConverter.GetBytes(nInstanceNumber));
                nByteCount += 4;
                nRecordSize += 4;

                // Position of the 2-byte field-count placeholder, filled from nRecordDataCount
                // after the last field.
                int nDataCountPosition = binaryData.Count;

                binaryData.Add(0xFF);
                binaryData.Add(0xFF);
                nByteCount += 2;
                nRecordSize += 2;

                //Reserved
                binaryData.AddRange(new byte[2]);
                // Once these reserved bytes are counted, nRecordSize is 12, the fixed header every
                // record starts with.
                nByteCount += 2;
                nRecordSize += 2;

                // Every field below follows the same steps: save the position, append two 0xFF
                // bytes as a size placeholder, append the property identifier, append the value
                // through a helper, then write nTotalFieldSize into the placeholder low byte
                // first. nTotalFieldSize is the identifier's 2 bytes plus the helper's return and
                // does not include the size slot's own 2 bytes.
                int nFieldSizePosition = 0;
                UInt16 nFieldSize = 0;
                UInt16 nTotalFieldSize = 0;
                UInt16 nTemp;

                //Data: Name
                nFieldSizePosition = binaryData.Count;
                //預留空間
                binaryData.Add(0xFF);
                binaryData.Add(0xFF);

                //加上FieldSize與Reserve
                nByteCount += 2;
                nRecordSize += 2;

                //Propert Identifier
                nFieldSize = 77;
                // Despite its name, nFieldSize holds the property identifier at this point, not a
                // size; the real size is tracked in nTotalFieldSize.
                binaryData.AddRange(BitConverter.GetBytes(nFieldSize));

                //加上Property 
                nByteCount += 2;
                nRecordSize += 2;

                // Starts at 2 for the identifier just written, before the value's bytes are added.
                nTotalFieldSize = 2;

                // For an Object_Name of "AB" the helper returns 12, so nTotalFieldSize becomes 14
                // and the record grows by 2 + 2 + 12 = 16 bytes for this field.
                nTemp = (UInt16)GenerateBinaryCodesStringData(DataList[i].Object_Name, ref binaryData);

                //Char Sets
                nByteCount += nTemp;
                nRecordSize += nTemp;

                // Each appended field increments the count; it has to stay in step with the fields
                // actually written, since the count slot is filled from it.
                nRecordDataCount++;
                nTotalFieldSize += nTemp;

                // The size is split low byte first, so 14 becomes 0x0E then 0x00. The placeholder
                // index was saved before the helper ran, and the helper only appends, so the index
                // still points at the placeholder.
                binaryData[nFieldSizePosition] = (byte)(nTotalFieldSize & 0xFF);
                nFieldSizePosition++;
                binaryData[nFieldSizePosition] = (byte)((nTotalFieldSize >> (1 * 8)) & 0xFF);

                //Data: Present Value
                nFieldSizePosition = binaryData.Count;

                //預留空間
                binaryData.Add(0xFF);
                binaryData.Add(0xFF);

                //加上FieldSize與Reserve
                nByteCount += 2;
                nRecordSize += 2;

                //Propert Identifier
                nFieldSize = 85;
                binaryData.AddRange(BitConverter.GetBytes(nFieldSize));

                //加上Property
                nByteCount += 2;
                nRecordSize += 2;

                nTotalFieldSize = 2;

                // Present_Value is written as a float, so this field's size is always 2 + 8 = 10.
                nTemp = GenerateBinaryCodesNumericalDataFloat(DataList[i].Present_Value, ref binaryData);
                //Char Sets
                nByteCount += nTemp;
                nRecordSize += nTemp;

                nRecordDataCount++;
                nTotalFieldSize += nTemp;

                binaryData[nFieldSizePosition] = (byte)(nTotalFieldSize & 0xFF);
                nFieldSizePosition++;
                binaryData[nFieldSizePosition] = (byte)((nTotalFieldSize >> (1 * 8)) & 0xFF);


                //Data: Description
                nFieldSizePosition = binaryData.Count;

                //預留空間
                binaryData.Add(0xFF);
                binaryData.Add(0xFF);

                //加上FieldSize與Reserve
                nByteCount += 2;
                nRecordSize += 2;

                //Propert Identifier
                nFieldSize = 28;
                binaryData.AddRange(BitConverter.GetBytes(nFieldSize));

                //加上Property
                nByteCount += 2;
                nRecordSize += 2;

                nTotalFieldSize = 2;

                // Description goes through the same tagged string helper as Object_Name, so its
                // size depends on the text length.
                nTemp = GenerateBinaryCodesStringData(DataList[i].Description, ref binaryData);
                //Char Sets
                nByteCount += nTemp;
                nRecordSize += nTemp;

                nRecordDataCount++;
                nTotalFieldSize += nTemp;

                binaryData[nFieldSizePosition] = (byte)(nTotalFieldSize & 0xFF);
                nFieldSizePosition++;
                binaryData[nFieldSizePosition] = (byte)((nTotalFieldSize >> (1 * 8)) & 0xFF);

                //Data: Device_Type
                nFieldSizePosition = binaryData.Count;

                //預留空間
                binaryData.Add(0xFF);
                binaryData.Add(0xFF);

                //加上FieldSize與Reserve
                nByteCount += 2;
                nRecordSize += 2;

                //Propert Identifier
                nFieldSize = 31;
                binaryData.AddRange(BitConverter.GetBytes(nFieldSize));

                //加上Property
                nByteCount += 2;
                nRecordSize += 2;

                nTotalFieldSize = 2;

                // Device_Type is stored as a tagged string, not as an integer.
                nTemp = GenerateBinaryCodesStringData(DataList[i].Device_Type, ref binaryData);
                //Char Sets
                nByteCount += nTemp;
                nRecordSize += nTemp;

                nRecordDataCount++;
                nTotalFieldSize += nTemp;

                binaryData[nFieldSizePosition] = (byte)(nTotalFieldSize & 0xFF);
                nFieldSizePosition++;
                binaryData[nFieldSizePosition] = (byte)((nTotalFieldSize >> (1 * 8)) & 0xFF);

                //Data: Reliability
                nFieldSizePosition = binaryData.Count;

                //預留空間
                binaryData.Add(0xFF);
                binaryData.Add(0xFF);

                //加上FieldSize與Reserve
                nByteCount += 2;
                nRecordSize += 2;

                //Propert Identifier
                nFieldSize = 103;
                binaryData.AddRange(BitConverter.GetBytes(nFieldSize));

                //加上Property
                nByteCount += 2;
                nRecordSize += 2;

                nTotalFieldSize = 2;

                // Reliability is converted with an int cast and written as a 4-byte integer.
                nTemp = GenerateBinaryCodesNumericalData((int)DataList[i].Reliability, ref binaryData);
                ;
                //Char Sets
                nByteCount += nTemp;
                nRecordSize += nTemp;

                nRecordDataCount++;
                nTotalFieldSize += nTemp;

                binaryData[nFieldSizePosition] = (byte)(nTotalFieldSize & 0xFF);
                nFieldSizePosition++;
                binaryData[nFieldSizePosition] = (byte)((nTotalFieldSize >> (1 * 8)) & 0xFF);

                //Data: Out_of_Service
                nFieldSizePosition = binaryData.Count;

                //預留空間
                binaryData.Add(0xFF);
                binaryData.Add(0xFF);

                //加上FieldSize與Reserve
                nByteCount += 2;
                nRecordSize += 2;

                //Propert Identifier
                nFieldSize = 81;
                binaryData.AddRange(BitConverter.GetBytes(nFieldSize));

                //加上Property
                nByteCount += 2;
                nRecordSize += 2;

                nTotalFieldSize = 2;

                // The boolean has no helper of its own, so true and false are written as the
                // integers 1 and 0 in the 8-byte numerical form.
                if (DataList[i].Out_Of_Service)
                {
                    nTemp = GenerateBinaryCodesNumericalData((int)1, ref binaryData);
                }
                else
                {
                    nTemp = GenerateBinaryCodesNumericalData((int)0, ref binaryData);
                }

                //Char Sets
                nByteCount += nTemp;
                nRecordSize += nTemp;

                nRecordDataCount++;
                nTotalFieldSize += nTemp;

                binaryData[nFieldSizePosition] = (byte)(nTotalFieldSize & 0xFF);
                nFieldSizePosition++;
                binaryData[nFieldSizePosition] = (byte)((nTotalFieldSize >> (1 * 8)) & 0xFF);

                //Data: Units
                nFieldSizePosition = binaryData.Count;

                //預留空間
                binaryData.Add(0xFF);
                binaryData.Add(0xFF);

                //加上FieldSize與Reserve
                nByteCount += 2;
                nRecordSize += 2;

                //Propert Identifier
                nFieldSize = 117;
                binaryData.AddRange(BitConverter.GetBytes(nFieldSize));

                //加上Property
                nByteCount += 2;
                nRecordSize += 2;

                nTotalFieldSize = 2;

                // Units is converted with an int cast to the same 8-byte integer form.
                nTemp = GenerateBinaryCodesNumericalData((int)DataList[i].Units, ref binaryData);
                //Char Sets
                nByteCount += nTemp;
                nRecordSize += nTemp;

                nRecordDataCount++;
                nTotalFieldSize += nTemp;

                binaryData[nFieldSizePosition] = (byte)(nTotalFieldSize & 0xFF);
                nFieldSizePosition++;
                binaryData[nFieldSizePosition] = (byte)((nTotalFieldSize >> (1 * 8)) & 0xFF);

                //Data: Resolution
                nFieldSizePosition = binaryData.Count;

                //預留空間
                binaryData.Add(0xFF);
                binaryData.Add(0xFF);

                //加上FieldSize與Reserve
                nByteCount += 2;
                nRecordSize += 2;

                //Propert Identifier
                nFieldSize = 106;
                binaryData.AddRange(BitConverter.GetBytes(nFieldSize));

                //加上Property
                nByteCount += 2;
                nRecordSize += 2;

                nTotalFieldSize = 2;

                // Resolution is written as a float.
                nTemp = GenerateBinaryCodesNumericalDataFloat(DataList[i].Resolution, ref binaryData);
                ;
                //Char Sets
                nByteCount += nTemp;
                nRecordSize += nTemp;

                nRecordDataCount++;
                nTotalFieldSize += nTemp;

                binaryData[nFieldSizePosition] = (byte)(nTotalFieldSize & 0xFF);
                nFieldSizePosition++;
                binaryData[nFieldSizePosition] = (byte)((nTotalFieldSize >> (1 * 8)) & 0xFF);

                //Data: COV_Increment
                nFieldSizePosition = binaryData.Count;

                //預留空間
                binaryData.Add(0xFF);
                binaryData.Add(0xFF);

                //加上FieldSize與Reserve
                nByteCount += 2;
                nRecordSize += 2;

                //Propert Identifier
                nFieldSize = 22;
                binaryData.AddRange(BitConverter.GetBytes(nFieldSize));

                //加上Property
                nByteCount += 2;
                nRecordSize += 2;

                nTotalFieldSize = 2;

                nTemp = GenerateBinaryCodesNumericalDataFloat(DataList[i].COV_Increment, ref binaryData);
                //Char Sets
                nByteCount += nTemp;
                nRecordSize += nTemp;

                nRecordDataCount++;
                nTotalFieldSize += nTemp;

                binaryData[nFieldSizePosition] = (byte)(nTotalFieldSize & 0xFF);
                nFieldSizePosition++;
                binaryData[nFieldSizePosition] = (byte)((nTotalFieldSize >> (1 * 8)) & 0xFF);

                // Up to here the record has 9 fields. With empty Object_Name, Description and
                // Device_Type, nRecordSize is 12 header bytes + 3 × 12 for the strings + 6 × 12
                // for the numbers = 120. A nonzero ProtocolRevision adds the two fields below at
                // 12 each, giving 11 fields and 144.
                if (bacnetIPBaseData.ProtocolRevision != 0)
                {
                    //Data: Min_Pres_Value
                    nFieldSizePosition = binaryData.Count;

                    //預留空間
                    binaryData.Add(0xFF);
                    binaryData.Add(0xFF);

                    //加上FieldSize與Reserve
                    nByteCount += 2;
                    nRecordSize += 2;

                    //Propert Identifier
                    nFieldSize = 69;
                    binaryData.AddRange(BitConverter.GetBytes(nFieldSize));

                    //加上Property
                    nByteCount += 2;
                    nRecordSize += 2;

                    nTotalFieldSize = 2;

                    float fMin_Pres_Value = DataList[i].Min_Pres_Value;

                    nTemp = GenerateBinaryCodesNumericalDataFloat(fMin_Pres_Value, ref binaryData);
                    //Char Sets
                    nByteCount += nTemp;
                    nRecordSize += nTemp;

                    nRecordDataCount++;
                    nTotalFieldSize += nTemp;

                    binaryData[nFieldSizePosition] = (byte)(nTotalFieldSize & 0xFF);
                    nFieldSizePosition++;
                    binaryData[nFieldSizePosition] = (byte)((nTotalFieldSize >> (1 * 8)) & 0xFF);
                }

                // Both checks test the same condition, so Min_Pres_Value and Max_Pres_Value are
                // either both present or both absent.
                if (bacnetIPBaseData.ProtocolRevision != 0)
                {
                    //Data: Max_Pres_Value
                    nFieldSizePosition = binaryData.Count;

                    //預留空間
                    binaryData.Add(0xFF);
                    binaryData.Add(0xFF);

                    //加上FieldSize與Reserve
                    nByteCount += 2;
                    nRecordSize += 2;

                    //Propert Identifier
                    nFieldSize = 65;
                    binaryData.AddRange(BitConverter.GetBytes(nFieldSize));

                    //加上Property
                    nByteCount += 2;
                    nRecordSize += 2;

                    nTotalFieldSize = 2;

                    float fMax_Pres_Value = DataList[i].Max_Pres_Value;

                    nTemp = GenerateBinaryCodesNumericalDataFloat(fMax_Pres_Value, ref binaryData);
                    //Char Sets
                    nByteCount += nTemp;
                    nRecordSize += nTemp;

                    nRecordDataCount++;
                    nTotalFieldSize += nTemp;

                    binaryData[nFieldSizePosition] = (byte)(nTotalFieldSize & 0xFF);
                    nFieldSizePosition++;
                    binaryData[nFieldSizePosition] = (byte)((nTotalFieldSize >> (1 * 8)) & 0xFF);
                }

                // The field count is back-filled low byte first into the slot reserved after the
                // instance number: 11 becomes 0x0B 0x00, or 9 when ProtocolRevision is 0.
                binaryData[nDataCountPosition] = (byte)(nRecordDataCount & 0xFF);
                nDataCountPosition++;
                binaryData[nDataCountPosition] = (byte)((nRecordDataCount >> (1 * 8)) & 0xFF);

                // The record size is written low byte first across the four reserved bytes. The
                // first three bytes use shifts of 0, 8 and 16 bits, and the fourth uses
                // HEADER_RANGE_SIZE as its shift. With empty strings and a nonzero revision, 144
                // starts as 0x90, 0x00, 0x00.
                binaryData[nRecordSizePosition] = (byte)(nRecordSize & 0xFFu);
                nRecordSizePosition++;
                binaryData[nRecordSizePosition] = (byte)((nRecordSize >> (1 * 8)) & 0xFFu);
                nRecordSizePosition++;
                binaryData[nRecordSizePosition] = (byte)((nRecordSize >> (2 * 8)) & 0xFFu);
                nRecordSizePosition++;
                binaryData[nRecordSizePosition] = (byte)((nRecordSize >> (HEADER_RANGE_SIZE)) & 0xFFu);
            }

            // The sum of every record's size plus 4 for each slot; one input record with empty
            // strings and a nonzero revision returns 148.
            return nByteCount;
        }

        /// <summary>
        /// Appends one record per analog output entry in the input-record layout, with option 1.
        /// The fields are Object_Name, Description, Device_Type, Reliability, Out_Of_Service,
        /// Units, Resolution, Relinquish_Default and COV_Increment, plus Min_Pres_Value and
        /// Max_Pres_Value when ProtocolRevision is nonzero. Unlike input records, there is no
        /// Present_Value field. The method returns the total bytes appended, including each 4-byte
        /// size slot.
        /// </summary>
        private UInt32 GenerateBinaryCodesAnalogOutputData(List<BACnetIPAnalogOutputData> DataList, BACnetIPBaseData bacnetIPBaseData, ref List<byte> binaryData)
        {

            UInt32 nByteCount = 0;


            //產生Data CodeBlock
            for (int i = 0; i < DataList.Count; i++)
            {
                UInt32 nRecordSize = 0;
                UInt16 nRecordDataCount = 0;

                // Placeholder for the 4-byte record size, back-filled at the end of the loop body;
                // nRecordSize never counts these four bytes.
                int nRecordSizePosition = binaryData.Count;
                //預留空間
                binaryData.Add(0xFF);
                binaryData.Add(0xFF);
                binaryData.Add(0xFF);
                binaryData.Add(0xFF);

                nByteCount += 4;

                //Option
                UInt16 nOption = 1;
                // Option 1 is what sets these records apart from input (0) and value (2) records
                // in the output.
                binaryData.AddRange(BitConverter.GetBytes(nOption));
                nByteCount += 2;
                nRecordSize += 2;

                //Reserved
                binaryData.AddRange(new byte[2]);
                nByteCount += 2;
                nRecordSize += 2;

                //ObjectID 
                string stInstanceDev = System.Text.RegularExpressions.Regex.Replace(DataList[i].Object_Identifier, @"[^\d]", "");

                UInt32 nInstanceNumber = 0;
                UInt32.TryParse(stInstanceDev, out nInstanceNumber);

                binaryData.AddRange(BitConverter.GetBytes(nInstanceNumber));
                nByteCount += 4;
                nRecordSize += 4;

                // Field-count placeholder; its final value is 9 with ProtocolRevision 0 and 11
                // otherwise.
                int nDataCountPosition = binaryData.Count;

                binaryData.Add(0xFF);
                binaryData.Add(0xFF);
                nByteCount += 2;
                nRecordSize += 2;

                //Reserved
                binaryData.AddRange(new byte[2]);
                nByteCount += 2;
                nRecordSize += 2;

                int nFieldSizePosition = 0;
                UInt16 nFieldSize = 0;
                UInt16 nTotalFieldSize = 0;
                UInt16 nTemp;

                //Data: Name
                nFieldSizePosition = binaryData.Count;
                //預留空間
                binaryData.Add(0xFF);
                binaryData.Add(0xFF);

                //加上FieldSize與Reserve
                nByteCount += 2;
                nRecordSize += 2;

                //Propert Identifier
                nFieldSize = 77;
                binaryData.AddRange(BitConverter.GetBytes(nFieldSize));

                //加上Property 
                nByteCount += 2;
                nRecordSize += 2;

                nTotalFieldSize = 2;

                nTemp = (UInt16)GenerateBinaryCodesStringData(DataList[i].Object_Name, ref binaryData);
                //Char Sets
                nByteCount += nTemp;
                nRecordSize += nTemp;

                nRecordDataCount++;
                nTotalFieldSize += nTemp;

                binaryData[nFieldSizePosition] = (byte)(nTotalFieldSize & 0xFF);
                nFieldSizePosition++;
                binaryData[nFieldSizePosition] = (byte)((nTotalFieldSize >> (1 * 8)) & 0xFF);

                //Data: Description
                nFieldSizePosition = binaryData.Count;

                //預留空間
                binaryData.Add(0xFF);
                binaryData.Add(0xFF);

                //加上FieldSize與Reserve
                nByteCount += 2;
                nRecordSize += 2;

                //Propert Identifier
                nFieldSize = 28;
                binaryData.AddRange(BitConverter.GetBytes(nFieldSize));

                //加上Property
                nByteCount += 2;
                nRecordSize += 2;

                nTotalFieldSize = 2;

                nTemp = GenerateBinaryCodesStringData(DataList[i].Description, ref binaryData);
                //Char Sets
                nByteCount += nTemp;
                nRecordSize += nTemp;

                nRecordDataCount++;
                nTotalFieldSize += nTemp;

                binaryData[nFieldSizePosition] = (byte)(nTotalFieldSize & 0xFF);
                nFieldSizePosition++;
                binaryData[nFieldSizePosition] = (byte)((nTotalFieldSize >> (1 * 8)) & 0xFF);

                //Data: Device_Type
                nFieldSizePosition = binaryData.Count;

                //預留空間
                binaryData.Add(0xFF);
                binaryData.Add(0xFF);

                //加上FieldSize與Reserve
                nByteCount += 2;
                nRecordSize += 2;

                //Propert Identifier
                nFieldSize = 31;
                binaryData.AddRange(BitConverter.GetBytes(nFieldSize));

                //加上Property
                nByteCount += 2;
                nRecordSize += 2;

                nTotalFieldSize = 2;

                // Device_Type string field; with "ABCDE" the helper returns 16, making this
                // field's size 18 and adding 20 bytes to the record.
                nTemp = GenerateBinaryCodesStringData(DataList[i].Device_Type, ref binaryData);
                //Char Sets
                nByteCount += nTemp;
                nRecordSize += nTemp;

                nRecordDataCount++;
                nTotalFieldSize += nTemp;

                binaryData[nFieldSizePosition] = (byte)(nTotalFieldSize & 0xFF);
                nFieldSizePosition++;
                binaryData[nFieldSizePosition] = (byte)((nTotalFieldSize >> (1 * 8)) & 0xFF);

                //Data: Reliability
                nFieldSizePosition = binaryData.Count;

                //預留空間
                binaryData.Add(0xFF);
                binaryData.Add(0xFF);

                //加上FieldSize與Reserve
                nByteCount += 2;
                nRecordSize += 2;

                //Propert Identifier
                nFieldSize = 103;
                binaryData.AddRange(BitConverter.GetBytes(nFieldSize));

                //加上Property
                nByteCount += 2;
                nRecordSize += 2;

                nTotalFieldSize = 2;

                nTemp = GenerateBinaryCodesNumericalData((int)DataList[i].Reliability, ref binaryData);
                ;
                //Char Sets
                nByteCount += nTemp;
                nRecordSize += nTemp;

                nRecordDataCount++;
                nTotalFieldSize += nTemp;

                binaryData[nFieldSizePosition] = (byte)(nTotalFieldSize & 0xFF);
                nFieldSizePosition++;
                binaryData[nFieldSizePosition] = (byte)((nTotalFieldSize >> (1 * 8)) & 0xFF);

                //Data: Out_of_Service
                nFieldSizePosition = binaryData.Count;

                //預留空間
                binaryData.Add(0xFF);
                binaryData.Add(0xFF);

                //加上FieldSize與Reserve
                nByteCount += 2;
                nRecordSize += 2;

                //Propert Identifier
                nFieldSize = 81;
                binaryData.AddRange(BitConverter.GetBytes(nFieldSize));

                //加上Property
                nByteCount += 2;
                nRecordSize += 2;

                nTotalFieldSize = 2;

                // Out_Of_Service becomes the integer 1 or 0 in the 8-byte numerical form, so this
                // field's size is 10 either way.
                if (DataList[i].Out_Of_Service)
                {
                    nTemp = GenerateBinaryCodesNumericalData((int)1, ref binaryData);
                }
                else
                {
                    nTemp = GenerateBinaryCodesNumericalData((int)0, ref binaryData);
                }

                //Char Sets
                nByteCount += nTemp;
                nRecordSize += nTemp;

                nRecordDataCount++;
                nTotalFieldSize += nTemp;

                binaryData[nFieldSizePosition] = (byte)(nTotalFieldSize & 0xFF);
                nFieldSizePosition++;
                binaryData[nFieldSizePosition] = (byte)((nTotalFieldSize >> (1 * 8)) & 0xFF);

                //Data: Units
                nFieldSizePosition = binaryData.Count;

                //預留空間
                binaryData.Add(0xFF);
                binaryData.Add(0xFF);

                //加上FieldSize與Reserve
                nByteCount += 2;
                nRecordSize += 2;

                //Propert Identifier
                nFieldSize = 117;
                binaryData.AddRange(BitConverter.GetBytes(nFieldSize));

                //加上Property
                nByteCount += 2;
                nRecordSize += 2;

                nTotalFieldSize = 2;

                nTemp = GenerateBinaryCodesNumericalData((int)DataList[i].Units, ref binaryData);
                //Char Sets
                nByteCount += nTemp;
                nRecordSize += nTemp;

                nRecordDataCount++;
                nTotalFieldSize += nTemp;

                binaryData[nFieldSizePosition] = (byte)(nTotalFieldSize & 0xFF);
                nFieldSizePosition++;
                binaryData[nFieldSizePosition] = (byte)((nTotalFieldSize >> (1 * 8)) & 0xFF);

                //Data: Resolution
                nFieldSizePosition = binaryData.Count;

                //預留空間
                binaryData.Add(0xFF);
                binaryData.Add(0xFF);

                //加上FieldSize與Reserve
                nByteCount += 2;
                nRecordSize += 2;

                //Propert Identifier
                nFieldSize = 106;
                binaryData.AddRange(BitConverter.GetBytes(nFieldSize));

                //加上Property
                nByteCount += 2;
                nRecordSize += 2;

                nTotalFieldSize = 2;

                nTemp = GenerateBinaryCodesNumericalDataFloat(DataList[i].Resolution, ref binaryData);
                ;
                //Char Sets
                nByteCount += nTemp;
                nRecordSize += nTemp;

                nRecordDataCount++;
                nTotalFieldSize += nTemp;

                binaryData[nFieldSizePosition] = (byte)(nTotalFieldSize & 0xFF);
                nFieldSizePosition++;
                binaryData[nFieldSizePosition] = (byte)((nTotalFieldSize >> (1 * 8)) & 0xFF);

                //Data: Relinquish Default
                nFieldSizePosition = binaryData.Count;

                //預留空間
                binaryData.Add(0xFF);
                binaryData.Add(0xFF);

                //加上FieldSize與Reserve
                nByteCount += 2;
                nRecordSize += 2;

                //Propert Identifier
                nFieldSize = 104;
                binaryData.AddRange(BitConverter.GetBytes(nFieldSize));

                //加上Property
                nByteCount += 2;
                nRecordSize += 2;

                nTotalFieldSize = 2;

                // Relinquish_Default, present in output and value records but not in input
                // records, is written as a float in the same 8-byte form.
                nTemp = GenerateBinaryCodesNumericalDataFloat(DataList[i].Relinquish_Default, ref binaryData);
                ;
                //Char Sets
                nByteCount += nTemp;
                nRecordSize += nTemp;

                nRecordDataCount++;
                nTotalFieldSize += nTemp;

                binaryData[nFieldSizePosition] = (byte)(nTotalFieldSize & 0xFF);
                nFieldSizePosition++;
                binaryData[nFieldSizePosition] = (byte)((nTotalFieldSize >> (1 * 8)) & 0xFF);

                //Data: COV_Increment
                nFieldSizePosition = binaryData.Count;

                //預留空間
                binaryData.Add(0xFF);
                binaryData.Add(0xFF);

                //加上FieldSize與Reserve
                nByteCount += 2;
                nRecordSize += 2;

                //Propert Identifier
                nFieldSize = 22;
                binaryData.AddRange(BitConverter.GetBytes(nFieldSize));

                //加上Property
                nByteCount += 2;
                nRecordSize += 2;

                nTotalFieldSize = 2;

                nTemp = GenerateBinaryCodesNumericalDataFloat(DataList[i].COV_Increment, ref binaryData);
                ;
                //Char Sets
                nByteCount += nTemp;
                nRecordSize += nTemp;

                nRecordDataCount++;
                nTotalFieldSize += nTemp;

                binaryData[nFieldSizePosition] = (byte)(nTotalFieldSize & 0xFF);
                nFieldSizePosition++;
                binaryData[nFieldSizePosition] = (byte)((nTotalFieldSize >> (1 * 8)) & 0xFF);

                // Only a nonzero ProtocolRevision adds Min_Pres_Value and Max_Pres_Value. With
                // empty strings the record size is 12 + 3 × 12 + 6 × 12 = 120 without them and 144
                // with them. These are the same totals as an input record, because
                // Relinquish_Default takes the place of Present_Value.
                if (bacnetIPBaseData.ProtocolRevision != 0)
                {
                    //Data: Min_Pres_Value
                    nFieldSizePosition = binaryData.Count;

                    //預留空間
                    binaryData.Add(0xFF);
                    binaryData.Add(0xFF);

                    //加上FieldSize與Reserve
                    nByteCount += 2;
                    nRecordSize += 2;

                    //Propert Identifier
                    nFieldSize = 69;
                    binaryData.AddRange(BitConverter.GetBytes(nFieldSize));

                    //加上Property
                    nByteCount += 2;
                    nRecordSize += 2;

                    nTotalFieldSize = 2;

                    nTemp = GenerateBinaryCodesNumericalDataFloat(DataList[i].Min_Pres_Value, ref binaryData);
                    //Char Sets
                    nByteCount += nTemp;
                    nRecordSize += nTemp;

                    nRecordDataCount++;
                    nTotalFieldSize += nTemp;

                    binaryData[nFieldSizePosition] = (byte)(nTotalFieldSize & 0xFF);
                    nFieldSizePosition++;
                    binaryData[nFieldSizePosition] = (byte)((nTotalFieldSize >> (1 * 8)) & 0xFF);


                }

                if (bacnetIPBaseData.ProtocolRevision != 0)
                {
                    //Data: Max_Pres_Value
                    nFieldSizePosition = binaryData.Count;

                    //預留空間
                    binaryData.Add(0xFF);
                    binaryData.Add(0xFF);

                    //加上FieldSize與Reserve
                    nByteCount += 2;
                    nRecordSize += 2;

                    //Propert Identifier
                    nFieldSize = 65;
                    binaryData.AddRange(BitConverter.GetBytes(nFieldSize));

                    //加上Property
                    nByteCount += 2;
                    nRecordSize += 2;

                    nTotalFieldSize = 2;

                    nTemp = GenerateBinaryCodesNumericalDataFloat(DataList[i].Max_Pres_Value, ref binaryData);
                    //Char Sets
                    nByteCount += nTemp;
                    nRecordSize += nTemp;

                    nRecordDataCount++;
                    nTotalFieldSize += nTemp;

                    binaryData[nFieldSizePosition] = (byte)(nTotalFieldSize & 0xFF);
                    nFieldSizePosition++;
                    binaryData[nFieldSizePosition] = (byte)((nTotalFieldSize >> (1 * 8)) & 0xFF);
                }


                // The count is written only after every optional field has been decided, which is
                // why its slot was reserved rather than filled up front.
                binaryData[nDataCountPosition] = (byte)(nRecordDataCount & 0xFF);
                nDataCountPosition++;
                binaryData[nDataCountPosition] = (byte)((nRecordDataCount >> (1 * 8)) & 0xFF);

                // Back-fills the record size; all four bytes must be overwritten here, or the 0xFF
                // placeholders would remain in the output.
                binaryData[nRecordSizePosition] = (byte)(nRecordSize & 0xFFu);
                nRecordSizePosition++;
                binaryData[nRecordSizePosition] = (byte)((nRecordSize >> (1 * 8)) & 0xFFu);
                nRecordSizePosition++;
                binaryData[nRecordSizePosition] = (byte)((nRecordSize >> (2 * 8)) & 0xFFu);
                nRecordSizePosition++;
                binaryData[nRecordSizePosition] = (byte)((nRecordSize >> (HEADER_RANGE_SIZE)) & 0xFFu);
            }

            // Returns the record sizes plus 4 per record, for example 148 for one output record
            // with empty strings and a nonzero revision.
            return nByteCount;
        }

        /// <summary>
        /// Appends one record per analog value entry with option 2, in the shared record layout.
        /// The fields are Object_Name, Description, Reliability, Out_Of_Service, Units, Resolution,
        /// Relinquish_Default and COV_Increment, plus Min_Pres_Value and Max_Pres_Value when
        /// ProtocolRevision is nonzero. These records have neither a Present_Value nor a
        /// Device_Type field. The method returns the total bytes appended across all records.
        /// </summary>
        private UInt32 GenerateBinaryCodesAnalogValueData(List<BACnetIPAnalogValueData> DataList, BACnetIPBaseData bacnetIPBaseData, ref List<byte> binaryData)
        {
            UInt32 nByteCount = 0;

            // Each list entry becomes one record; a null list throws at DataList.Count, and an
            // empty one appends nothing.
            for (int i = 0; i < DataList.Count; i++)
            {
                UInt32 nRecordSize = 0;
                UInt16 nRecordDataCount = 0;

                // Absolute index of the size placeholder; records are appended back to back, so
                // the next record's placeholder starts right after this record's last field.
                int nRecordSizePosition = binaryData.Count;
                //預留空間
                binaryData.Add(0xFF);
                binaryData.Add(0xFF);
                binaryData.Add(0xFF);
                binaryData.Add(0xFF);

                nByteCount += 4;

                //Option
                UInt16 nOption = 2;
                // Option 2 identifies value records.
                binaryData.AddRange(BitConverter.GetBytes(nOption));
                nByteCount += 2;
                nRecordSize += 2;

                //Reserved
                binaryData.AddRange(new byte[2]);
                nByteCount += 2;
                nRecordSize += 2;

                //ObjectID 
                string stInstanceDev = System.Text.RegularExpressions.Regex.Replace(DataList[i].Object_Identifier, @"[^\d]", "");

                // A failed parse of the stripped identifier leaves the instance number at 0.
                UInt32 nInstanceNumber = 0;
                UInt32.TryParse(stInstanceDev, out nInstanceNumber);

                binaryData.AddRange(BitConverter.GetBytes(nInstanceNumber));
                nByteCount += 4;
                nRecordSize += 4;

                // The field count for these records ends up as 8 when ProtocolRevision is 0 and 10
                // otherwise.
                int nDataCountPosition = binaryData.Count;

                binaryData.Add(0xFF);
                binaryData.Add(0xFF);
                nByteCount += 2;
                nRecordSize += 2;

                //Reserved
                binaryData.AddRange(new byte[2]);
                nByteCount += 2;
                nRecordSize += 2;

                int nFieldSizePosition = 0;
                UInt16 nFieldSize = 0;
                UInt16 nTotalFieldSize = 0;
                UInt16 nTemp;

                //Data: Name
                nFieldSizePosition = binaryData.Count;
                //預留空間
                binaryData.Add(0xFF);
                binaryData.Add(0xFF);

                //加上FieldSize與Reserve
                nByteCount += 2;
                nRecordSize += 2;

                //Propert Identifier
                nFieldSize = 77;
                binaryData.AddRange(BitConverter.GetBytes(nFieldSize));

                //加上Property 
                nByteCount += 2;
                nRecordSize += 2;

                nTotalFieldSize = 2;

                // With an Object_Name of "Zone" (4 bytes, no padding) the helper returns 12 and
                // the field size written is 14.
                nTemp = (UInt16)GenerateBinaryCodesStringData(DataList[i].Object_Name, ref binaryData);
                //Char Sets
                nByteCount += nTemp;
                nRecordSize += nTemp;

                nRecordDataCount++;
                nTotalFieldSize += nTemp;

                binaryData[nFieldSizePosition] = (byte)(nTotalFieldSize & 0xFF);
                nFieldSizePosition++;
                binaryData[nFieldSizePosition] = (byte)((nTotalFieldSize >> (1 * 8)) & 0xFF);

                //Data: Description
                nFieldSizePosition = binaryData.Count;

                //預留空間
                binaryData.Add(0xFF);
                binaryData.Add(0xFF);

                //加上FieldSize與Reserve
                nByteCount += 2;
                nRecordSize += 2;

                //Propert Identifier
                nFieldSize = 28;
                binaryData.AddRange(BitConverter.GetBytes(nFieldSize));

                //加上Property
                nByteCount += 2;
                nRecordSize += 2;

                nTotalFieldSize = 2;

                // Description directly follows Object_Name here, since value records carry no
                // Device_Type field.
                nTemp = GenerateBinaryCodesStringData(DataList[i].Description, ref binaryData);
                //Char Sets
                nByteCount += nTemp;
                nRecordSize += nTemp;

                nRecordDataCount++;
                nTotalFieldSize += nTemp;

                binaryData[nFieldSizePosition] = (byte)(nTotalFieldSize & 0xFF);
                nFieldSizePosition++;
                binaryData[nFieldSizePosition] = (byte)((nTotalFieldSize >> (1 * 8)) & 0xFF);

                //Data: Reliability
                nFieldSizePosition = binaryData.Count;

                //預留空間
                binaryData.Add(0xFF);
                binaryData.Add(0xFF);

                //加上FieldSize與Reserve
                nByteCount += 2;
                nRecordSize += 2;

                //Propert Identifier
                nFieldSize = 103;
                binaryData.AddRange(BitConverter.GetBytes(nFieldSize));

                //加上Property
                nByteCount += 2;
                nRecordSize += 2;

                nTotalFieldSize = 2;

                // Every numerical field in a value record, Reliability included, adds exactly 12
                // bytes to nRecordSize: 2 for the size slot, 2 for the identifier and 8 from the
                // helper.
                nTemp = GenerateBinaryCodesNumericalData((int)DataList[i].Reliability, ref binaryData);
                ;
                //Char Sets
                nByteCount += nTemp;
                nRecordSize += nTemp;

                nRecordDataCount++;
                nTotalFieldSize += nTemp;

                binaryData[nFieldSizePosition] = (byte)(nTotalFieldSize & 0xFF);
                nFieldSizePosition++;
                binaryData[nFieldSizePosition] = (byte)((nTotalFieldSize >> (1 * 8)) & 0xFF);

                //Data: Out_of_Service
                nFieldSizePosition = binaryData.Count;

                //預留空間
                binaryData.Add(0xFF);
                binaryData.Add(0xFF);

                //加上FieldSize與Reserve
                nByteCount += 2;
                nRecordSize += 2;

                //Propert Identifier
                nFieldSize = 81;
                binaryData.AddRange(BitConverter.GetBytes(nFieldSize));

                //加上Property
                nByteCount += 2;
                nRecordSize += 2;

                nTotalFieldSize = 2;

                if (DataList[i].Out_Of_Service)
                {
                    nTemp = GenerateBinaryCodesNumericalData((int)1, ref binaryData);
                }
                else
                {
                    nTemp = GenerateBinaryCodesNumericalData((int)0, ref binaryData);
                }

                //Char Sets
                nByteCount += nTemp;
                nRecordSize += nTemp;

                nRecordDataCount++;
                nTotalFieldSize += nTemp;

                binaryData[nFieldSizePosition] = (byte)(nTotalFieldSize & 0xFF);
                nFieldSizePosition++;
                binaryData[nFieldSizePosition] = (byte)((nTotalFieldSize >> (1 * 8)) & 0xFF);

                //Data: Units
                nFieldSizePosition = binaryData.Count;

                //預留空間
                binaryData.Add(0xFF);
                binaryData.Add(0xFF);

                //加上FieldSize與Reserve
                nByteCount += 2;
                nRecordSize += 2;

                //Propert Identifier
                nFieldSize = 117;
                binaryData.AddRange(BitConverter.GetBytes(nFieldSize));

                //加上Property
                nByteCount += 2;
                nRecordSize += 2;

                nTotalFieldSize = 2;

                nTemp = GenerateBinaryCodesNumericalData((int)DataList[i].Units, ref binaryData);
                //Char Sets
                nByteCount += nTemp;
                nRecordSize += nTemp;

                nRecordDataCount++;
                nTotalFieldSize += nTemp;

                binaryData[nFieldSizePosition] = (byte)(nTotalFieldSize & 0xFF);
                nFieldSizePosition++;
                binaryData[nFieldSizePosition] = (byte)((nTotalFieldSize >> (1 * 8)) & 0xFF);

                //Data: Resolution
                nFieldSizePosition = binaryData.Count;

                //預留空間
                binaryData.Add(0xFF);
                binaryData.Add(0xFF);

                //加上FieldSize與Reserve
                nByteCount += 2;
                nRecordSize += 2;

                //Propert Identifier
                nFieldSize = 106;
                binaryData.AddRange(BitConverter.GetBytes(nFieldSize));

                //加上Property
                nByteCount += 2;
                nRecordSize += 2;

                nTotalFieldSize = 2;

                nTemp = GenerateBinaryCodesNumericalDataFloat(DataList[i].Resolution, ref binaryData);
                ;
                //Char Sets
                nByteCount += nTemp;
                nRecordSize += nTemp;

                nRecordDataCount++;
                nTotalFieldSize += nTemp;

                binaryData[nFieldSizePosition] = (byte)(nTotalFieldSize & 0xFF);
                nFieldSizePosition++;
                binaryData[nFieldSizePosition] = (byte)((nTotalFieldSize >> (1 * 8)) & 0xFF);

                //Data: Relinquish Default
                nFieldSizePosition = binaryData.Count;

                //預留空間
                binaryData.Add(0xFF);
                binaryData.Add(0xFF);

                //加上FieldSize與Reserve
                nByteCount += 2;
                nRecordSize += 2;

                //Propert Identifier
                nFieldSize = 104;
                binaryData.AddRange(BitConverter.GetBytes(nFieldSize));

                //加上Property
                nByteCount += 2;
                nRecordSize += 2;

                nTotalFieldSize = 2;

                // Relinquish_Default is written as a float, as in output records.
                nTemp = GenerateBinaryCodesNumericalDataFloat(DataList[i].Relinquish_Default, ref binaryData);
                ;
                //Char Sets
                nByteCount += nTemp;
                nRecordSize += nTemp;

                nRecordDataCount++;
                nTotalFieldSize += nTemp;

                binaryData[nFieldSizePosition] = (byte)(nTotalFieldSize & 0xFF);
                nFieldSizePosition++;
                binaryData[nFieldSizePosition] = (byte)((nTotalFieldSize >> (1 * 8)) & 0xFF);

                //Data: COV_Increment
                nFieldSizePosition = binaryData.Count;

                //預留空間
                binaryData.Add(0xFF);
                binaryData.Add(0xFF);

                //加上FieldSize與Reserve
                nByteCount += 2;
                nRecordSize += 2;

                //Propert Identifier
                nFieldSize = 22;
                binaryData.AddRange(BitConverter.GetBytes(nFieldSize));

                //加上Property
                nByteCount += 2;
                nRecordSize += 2;

                nTotalFieldSize = 2;

                nTemp = GenerateBinaryCodesNumericalDataFloat(DataList[i].COV_Increment, ref binaryData);
                ;
                //Char Sets
                nByteCount += nTemp;
                nRecordSize += nTemp;

                nRecordDataCount++;
                nTotalFieldSize += nTemp;

                binaryData[nFieldSizePosition] = (byte)(nTotalFieldSize & 0xFF);
                nFieldSizePosition++;
                binaryData[nFieldSizePosition] = (byte)((nTotalFieldSize >> (1 * 8)) & 0xFF);

                // Before this check, a value record with empty strings has 12 + 2 × 12 + 6 × 12 =
                // 108 bytes after its size slot; the two optional fields raise that to 132.
                if (bacnetIPBaseData.ProtocolRevision != 0)
                {
                    //Data: Min_Pres_Value
                    nFieldSizePosition = binaryData.Count;

                    //預留空間
                    binaryData.Add(0xFF);
                    binaryData.Add(0xFF);

                    //加上FieldSize與Reserve
                    nByteCount += 2;
                    nRecordSize += 2;

                    //Propert Identifier
                    nFieldSize = 69;
                    binaryData.AddRange(BitConverter.GetBytes(nFieldSize));

                    //加上Property
                    nByteCount += 2;
                    nRecordSize += 2;

                    nTotalFieldSize = 2;

                    float fMin_Pres_Value = DataList[i].Min_Pres_Value;

                    nTemp = GenerateBinaryCodesNumericalDataFloat(fMin_Pres_Value, ref binaryData);
                    //Char Sets
                    nByteCount += nTemp;
                    nRecordSize += nTemp;

                    nRecordDataCount++;
                    nTotalFieldSize += nTemp;

                    binaryData[nFieldSizePosition] = (byte)(nTotalFieldSize & 0xFF);
                    nFieldSizePosition++;
                    binaryData[nFieldSizePosition] = (byte)((nTotalFieldSize >> (1 * 8)) & 0xFF);


                }

                if (bacnetIPBaseData.ProtocolRevision != 0)
                {
                    //Data: Max_Pres_Value
                    nFieldSizePosition = binaryData.Count;

                    //預留空間
                    binaryData.Add(0xFF);
                    binaryData.Add(0xFF);

                    //加上FieldSize與Reserve
                    nByteCount += 2;
                    nRecordSize += 2;

                    //Propert Identifier
                    nFieldSize = 65;
                    binaryData.AddRange(BitConverter.GetBytes(nFieldSize));

                    //加上Property
                    nByteCount += 2;
                    nRecordSize += 2;

                    nTotalFieldSize = 2;

                    float fMax_Pres_Value = DataList[i].Max_Pres_Value;

                    nTemp = GenerateBinaryCodesNumericalDataFloat(fMax_Pres_Value, ref binaryData);
                    //Char Sets
                    nByteCount += nTemp;
                    nRecordSize += nTemp;

                    nRecordDataCount++;
                    nTotalFieldSize += nTemp;

                    binaryData[nFieldSizePosition] = (byte)(nTotalFieldSize & 0xFF);
                    nFieldSizePosition++;
                    binaryData[nFieldSizePosition] = (byte)((nTotalFieldSize >> (1 * 8)) & 0xFF);
                }

                // Field count back-fill, for example 10 written as 0x0A 0x00.
                binaryData[nDataCountPosition] = (byte)(nRecordDataCount & 0xFF);
                nDataCountPosition++;
                binaryData[nDataCountPosition] = (byte)((nRecordDataCount >> (1 * 8)) & 0xFF);

                // Record size back-fill; 132 is written with 0x84 first, then the higher bytes.
                binaryData[nRecordSizePosition] = (byte)(nRecordSize & 0xFFu);
                nRecordSizePosition++;
                binaryData[nRecordSizePosition] = (byte)((nRecordSize >> (1 * 8)) & 0xFFu);
                nRecordSizePosition++;
                binaryData[nRecordSizePosition] = (byte)((nRecordSize >> (2 * 8)) & 0xFFu);
                nRecordSizePosition++;
                binaryData[nRecordSizePosition] = (byte)((nRecordSize >> (HEADER_RANGE_SIZE)) & 0xFFu);
            }

            // The total includes each record's 4-byte size slot, so one value record with empty
            // strings and a nonzero revision returns 136.
            return nByteCount;
        }
    }
}

/*
 * Serializes this table's sharing-category and control-function settings by appending bytes to a
 * caller-supplied list, and supplies static comparers for sorting BACnet object data. Each of the
 * four sharing-category generators walks one property list twice. The first pass appends a fixed
 * entry per group that holds a placeholder for that group's offset. The second pass appends each
 * group's data block and then fills in that offset and the block's length, and the section's
 * leading 4-byte length is patched last. The control-function generator writes one header, then
 * one COV-unsubscription record per object through GenerateBinaryCodesCOVUEnabledSettings. The
 * comparers order objects by the number formed from the digits in Object_Identifier.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using GartaVan.Constants;
using GartaVan.BACNet.Interface;
using System.Text.RegularExpressions;
using Newtonsoft.Json;
using System.Data;

namespace GartaVan.BACNet.DataClasses
{
    public partial class BACnetIPDataTable: IBACnetIPDataTable
    {
        #region Header Info.
        /// <summary>
        /// Passes this table to the BACNetManager singleton and returns that call's result
        /// unchanged, typed only as object.
        /// </summary>
        public object GetUsedDeviceAddress()
        {
            return BACNetManager.Instance.GetUsedDeviceAddressForCrossRef(this);
        }
        #endregion

        #region GenerateBinary
        /// <summary>
        /// Generate Binary Code For Device Cyclical
        /// </summary>
        /// <param name="binaryData"></param>
        private UInt32 GenerateBinaryCodesSharingCategoryGroup1(ref List<byte> binaryData)
        {
            // datLen counts every byte of the section except its own 4-byte length header, and it
            // is the value written into that header. mandatorydatLen counts the same bytes plus
            // the header, so it equals binaryData.Count minus headerStartIndex and serves as the
            // running offset from the section start.
            UInt32 datLen = 0;
            UInt32 mandatorydatLen = 0;
            // Holds, for each group, the list index of its 4-byte offset placeholder, so the
            // second pass can overwrite the placeholder once the group's data position is known.
            List<int> listGroupCount = new List<int>();

            int Group_Count = BidirectionsList.Count();
            // The section length is unknown until every group is written, so 0xff bytes reserve
            // the slot here and are overwritten at the end.
            int headerStartIndex = binaryData.Count();
            binaryData.Add(0xff);
            binaryData.Add(0xff);
            binaryData.Add(0xff);
            binaryData.Add(0xff);
            mandatorydatLen += 4;

            UInt16 GroupCount = (UInt16)Group_Count;
            // BitConverter uses the host's byte order, while the fields patched later are written
            // low byte first; the two agree on little-endian hosts. The cast keeps only the low 16
            // bits of the list count.
            binaryData.AddRange(BitConverter.GetBytes(GroupCount));
            mandatorydatLen += 2;
            datLen += 2;

            // Two zero bytes follow the count, so header, count and padding together take 8 bytes
            // and the per-group entries start 4-byte aligned.
            binaryData.AddRange(new Byte[2]);
            mandatorydatLen += 2;
            datLen += 2;
            // Each per-group entry is 8 bytes: property ID, two zero bytes and the offset
            // placeholder. With N groups the fixed part of the section is therefore 8 + 8N bytes,
            // header included.
            for (int i = 0; i < Group_Count; i++)
            {
                UInt16 PropID = (UInt16)BidirectionsList[i].PropID;
                binaryData.AddRange(BitConverter.GetBytes(PropID));
                mandatorydatLen += 2;
                datLen += 2;

                Byte mapSplitObjLen = 0;
                Byte mapSplitEntryCount = 0;
                binaryData.Add(mapSplitObjLen);
                binaryData.Add(mapSplitEntryCount);
                mandatorydatLen += 2;
                datLen += 2;

                // Recorded before the placeholder is added, so the stored value is the index of
                // the placeholder's first byte.
                listGroupCount.Add(binaryData.Count());
                binaryData.AddRange(new Byte[4] { 0xff, 0xff, 0xff, 0xff });
                mandatorydatLen += 4;
                datLen += 4;
            }
            // Runs in the same order as the first pass, so the i-th recorded placeholder always
            // belongs to the i-th data block appended here.
            for (int i = 0; i < Group_Count; i++)
            {
                int startidx = listGroupCount[i];
                // At this point mandatorydatLen is the byte distance from the section start to
                // where this group's block begins, and dividing by 4 gives the offset in 4-byte
                // units. Example with 2 groups: the fixed part is 8 + 16 = 24 bytes, so group 0
                // gets 6. If group 0's block is 8 header bytes plus 12 data bytes, group 1 gets
                // (24 + 20) / 4 = 11. Integer division drops any remainder.
                UInt32 GroupDatLen = mandatorydatLen / 4; //Byte => DWORD
                // Written low byte first, whatever the host byte order.
                binaryData[startidx] = (Byte)(GroupDatLen & 0xff);
                startidx++;
                binaryData[startidx] = (Byte)((GroupDatLen >> 8) & 0xff);
                startidx++;
                binaryData[startidx] = (Byte)((GroupDatLen >> 16) & 0xff);
                startidx++;
                binaryData[startidx] = (Byte)((GroupDatLen >> 24) & 0xff);

                // Counts the block's count field, its reserved bytes and its data, but not the
                // 4-byte length placeholder appended just below.
                UInt32 serialDatlen = 0;
                int GroupHeaderByteCount = binaryData.Count();
                binaryData.Add(0xff);
                binaryData.Add(0xff);
                binaryData.Add(0xff);
                binaryData.Add(0xff);
                mandatorydatLen += 4;
                datLen += 4;
                // The property-data count is cast to UInt16, so only its low 16 bits are written
                // and iterated.
                UInt16 c = (UInt16)BidirectionsList[i].GetPropertyDatListCount();
                binaryData.AddRange(BitConverter.GetBytes(c));
                mandatorydatLen += 2;
                datLen += 2;
                serialDatlen += 2;
                binaryData.AddRange(new Byte[2]);
                mandatorydatLen += 2;
                datLen += 2;
                serialDatlen += 2;
                //01 DeviceData
                for (int j = 0; j < c; j++)
                {
                    // Each call appends one data item and returns how many bytes it added. All
                    // three counters rely on that return value matching the bytes actually
                    // appended; otherwise every later offset and length drifts from the real
                    // layout.
                    UInt16 dataCount = GenerateBinaryCodeGeneralDeviceData(BidirectionsList[i].PropID, BidirectionsList[i].GetPropertyDat(j), ref binaryData);
                    serialDatlen += dataCount;
                    mandatorydatLen += dataCount;
                    datLen += dataCount;
                }

                UInt32 GroupSerialDatLen = (UInt32)serialDatlen;
                // Fills the block's length placeholder. In the example above, group 0 stores 2 + 2
                // + 12 = 16.
                binaryData[GroupHeaderByteCount] = (Byte)((GroupSerialDatLen) & 0xff);
                GroupHeaderByteCount++;
                binaryData[GroupHeaderByteCount] = (Byte)(((GroupSerialDatLen) >> 8) & 0xff);
                GroupHeaderByteCount++;
                binaryData[GroupHeaderByteCount] = (Byte)(((GroupSerialDatLen) >> 16) & 0xff);
                GroupHeaderByteCount++;
                binaryData[GroupHeaderByteCount] = (Byte)(((GroupSerialDatLen) >> 24) & 0xff);
            }
            // Patched last because datLen is complete only after every block has been appended;
            // the value excludes the 4 header bytes themselves.
            binaryData[headerStartIndex] = (Byte)((UInt32)(datLen) & 0xff);
            headerStartIndex++;
            binaryData[headerStartIndex] = (Byte)(((UInt32)(datLen) >> 8) & 0xff);
            headerStartIndex++;
            binaryData[headerStartIndex] = (Byte)(((UInt32)(datLen) >> 16) & 0xff);
            headerStartIndex++;
            binaryData[headerStartIndex] = (Byte)(((UInt32)(datLen) >> 24) & 0xff);
            // Adding the header back makes the result the total number of bytes this method
            // appended to binaryData.
            return (UInt32)(datLen + 4);
        }

        /// <summary>
        /// Generate Binary Code For Device Event
        /// </summary>
        /// <param name="binaryData"></param>
        private UInt32 GenerateBinaryCodesSharingCategoryGroup2(ref List<byte> binaryData)
        {
            // Builds the same two-pass layout as the first sharing-category generator, driven by
            // WriteTriggerList; only the encoder used for each data item differs.
            UInt32 datLen = 0;
            UInt32 mandatorydatLen = 0;
            List<int> listGroupCount = new List<int>();

            int Group_Count = WriteTriggerList.Count();
            int headerStartIndex = binaryData.Count();
            binaryData.Add(0xff);
            binaryData.Add(0xff);
            binaryData.Add(0xff);
            binaryData.Add(0xff);
            mandatorydatLen += 4;

            UInt16 GroupCount = (UInt16)Group_Count;
            binaryData.AddRange(BitConverter.GetBytes(GroupCount));
            mandatorydatLen += 2;
            datLen += 2;

            binaryData.AddRange(new Byte[2]);
            mandatorydatLen += 2;
            datLen += 2;
            for (int i = 0; i < Group_Count; i++)
            {
                UInt16 PropID = (UInt16)WriteTriggerList[i].PropID;
                binaryData.AddRange(BitConverter.GetBytes(PropID));
                mandatorydatLen += 2;
                datLen += 2;

                Byte mapSplitObjLen = 0;
                Byte mapSplitEntryCount = 0;
                binaryData.Add(mapSplitObjLen);
                binaryData.Add(mapSplitEntryCount);
                mandatorydatLen += 2;
                datLen += 2;

                // Index of this group's offset placeholder, overwritten in the second pass.
                listGroupCount.Add(binaryData.Count());
                binaryData.AddRange(new Byte[4] { 0xff, 0xff, 0xff, 0xff });
                mandatorydatLen += 4;
                datLen += 4;
            }
            for (int i = 0; i < Group_Count; i++)
            {
                int startidx = listGroupCount[i];
                // Offset of this group's block from the section start, in 4-byte units, computed
                // as in the first generator.
                UInt32 GroupDatLen = mandatorydatLen / 4; //Byte => DWORD
                binaryData[startidx] = (Byte)(GroupDatLen & 0xff);
                startidx++;
                binaryData[startidx] = (Byte)((GroupDatLen >> 8) & 0xff);
                startidx++;
                binaryData[startidx] = (Byte)((GroupDatLen >> 16) & 0xff);
                startidx++;
                binaryData[startidx] = (Byte)((GroupDatLen >> 24) & 0xff);

                UInt32 serialDatlen = 0;
                int GroupHeaderByteCount = binaryData.Count();
                binaryData.Add(0xff);
                binaryData.Add(0xff);
                binaryData.Add(0xff);
                binaryData.Add(0xff);
                mandatorydatLen += 4;
                datLen += 4;
                UInt16 c = (UInt16)WriteTriggerList[i].GetPropertyDatListCount();
                binaryData.AddRange(BitConverter.GetBytes(c));
                mandatorydatLen += 2;
                datLen += 2;
                serialDatlen += 2;
                binaryData.AddRange(new Byte[2]);
                mandatorydatLen += 2;
                datLen += 2;
                serialDatlen += 2;
                //01 DeviceData
                for (int j = 0; j < c; j++)
                {
                    // Items here go through GenerateBinaryCodeWriteTriggerDeviceData instead of
                    // the general encoder, and its return value must equal the bytes it appended
                    // for the patched lengths to hold.
                    UInt16 dataCount = GenerateBinaryCodeWriteTriggerDeviceData(WriteTriggerList[i].PropID, WriteTriggerList[i].GetPropertyDat(j), ref binaryData);
                    serialDatlen += dataCount;
                    mandatorydatLen += dataCount;
                    datLen += dataCount;
                }

                UInt32 GroupSerialDatLen = (UInt32)serialDatlen;
                binaryData[GroupHeaderByteCount] = (Byte)((GroupSerialDatLen) & 0xff);
                GroupHeaderByteCount++;
                binaryData[GroupHeaderByteCount] = (Byte)(((GroupSerialDatLen) >> 8) & 0xff);
                GroupHeaderByteCount++;
                binaryData[GroupHeaderByteCount] = (Byte)(((GroupSerialDatLen) >> 16) & 0xff);
                GroupHeaderByteCount++;
                binaryData[GroupHeaderByteCount] = (Byte)(((GroupSerialDatLen) >> 24) & 0xff);
            }
            // Section length excluding the header, patched after all blocks are complete.
            binaryData[headerStartIndex] = (Byte)((UInt32)(datLen) & 0xff);
            headerStartIndex++;
            binaryData[headerStartIndex] = (Byte)(((UInt32)(datLen) >> 8) & 0xff);
            headerStartIndex++;
            binaryData[headerStartIndex] = (Byte)(((UInt32)(datLen) >> 16) & 0xff);
            headerStartIndex++;
            binaryData[headerStartIndex] = (Byte)(((UInt32)(datLen) >> 24) & 0xff);
            // Total bytes appended, header included.
            return (UInt32)(datLen + 4);
        }

        /// <summary>
        /// Generate Binary Code For Device Write To Event
        /// </summary>
        /// <param name="binaryData"></param>
        private UInt32 GenerateBinaryCodesSharingCategoryGroup3(ref List<byte> binaryData)
        {
            // Builds the same layout as the other sharing-category generators from
            // WritetoBACnetList, encoding each item with GenerateBinaryCodeGeneralDeviceData.
            UInt32 datLen = 0;
            UInt32 mandatorydatLen = 0;
            List<int> listGroupCount = new List<int>();

            int Group_Count = WritetoBACnetList.Count();
            int headerStartIndex = binaryData.Count();
            binaryData.Add(0xff);
            binaryData.Add(0xff);
            binaryData.Add(0xff);
            binaryData.Add(0xff);
            mandatorydatLen += 4;

            UInt16 GroupCount = (UInt16)Group_Count;
            binaryData.AddRange(BitConverter.GetBytes(GroupCount));
            mandatorydatLen += 2;
            datLen += 2;

            binaryData.AddRange(new Byte[2]);
            mandatorydatLen += 2;
            datLen += 2;
            for (int i = 0; i < Group_Count; i++)
            {
                UInt16 PropID = (UInt16)WritetoBACnetList[i].PropID;
                binaryData.AddRange(BitConverter.GetBytes(PropID));
                mandatorydatLen += 2;
                datLen += 2;

                Byte mapSplitObjLen = 0;
                Byte mapSplitEntryCount = 0;
                binaryData.Add(mapSplitObjLen);
                binaryData.Add(mapSplitEntryCount);
                mandatorydatLen += 2;
                datLen += 2;

                listGroupCount.Add(binaryData.Count());
                binaryData.AddRange(new Byte[4] { 0xff, 0xff, 0xff, 0xff });
                mandatorydatLen += 4;
                datLen += 4;
            }
            for (int i = 0; i < Group_Count; i++)
            {
                int startidx = listGroupCount[i];
                // Byte offset of this block from the section start, divided by 4.
                UInt32 GroupDatLen = mandatorydatLen / 4; //Byte => DWORD
                binaryData[startidx] = (Byte)(GroupDatLen & 0xff);
                startidx++;
                binaryData[startidx] = (Byte)((GroupDatLen >> 8) & 0xff);
                startidx++;
                binaryData[startidx] = (Byte)((GroupDatLen >> 16) & 0xff);
                startidx++;
                binaryData[startidx] = (Byte)((GroupDatLen >> 24) & 0xff);

                // Here the block length is a UInt16, so it wraps modulo 65536 and the two high
                // bytes written below are always zero.
                UInt16 serialDatlen = 0;
                int GroupHeaderByteCount = binaryData.Count();
                binaryData.Add(0xff);
                binaryData.Add(0xff);
                binaryData.Add(0xff);
                binaryData.Add(0xff);
                mandatorydatLen += 4;
                datLen += 4;
                UInt16 c = (UInt16)WritetoBACnetList[i].GetPropertyDatListCount();
                binaryData.AddRange(BitConverter.GetBytes(c));
                mandatorydatLen += 2;
                datLen += 2;
                serialDatlen += 2;
                binaryData.AddRange(new Byte[2]);
                mandatorydatLen += 2;
                datLen += 2;
                serialDatlen += 2;
                //01 DeviceData
                for (int j = 0; j < c; j++)
                {
                    // The returned byte count feeds all three running lengths.
                    UInt16 dataCount = GenerateBinaryCodeGeneralDeviceData(WritetoBACnetList[i].PropID, WritetoBACnetList[i].GetPropertyDat(j), ref binaryData);
                    serialDatlen += dataCount;
                    mandatorydatLen += dataCount;
                    datLen += dataCount;
                }

                // Still 16-bit, so the shifts by 16 and 24 always yield zero.
                UInt16 GroupSerialDatLen = (UInt16)serialDatlen;
                binaryData[GroupHeaderByteCount] = (Byte)((GroupSerialDatLen) & 0xff);
                GroupHeaderByteCount++;
                binaryData[GroupHeaderByteCount] = (Byte)(((GroupSerialDatLen) >> 8) & 0xff);
                GroupHeaderByteCount++;
                binaryData[GroupHeaderByteCount] = (Byte)(((GroupSerialDatLen) >> 16) & 0xff);
                GroupHeaderByteCount++;
                binaryData[GroupHeaderByteCount] = (Byte)(((GroupSerialDatLen) >> 24) & 0xff);

            }
            // Section length excluding its own 4-byte header.
            binaryData[headerStartIndex] = (Byte)((UInt32)(datLen) & 0xff);
            headerStartIndex++;
            binaryData[headerStartIndex] = (Byte)(((UInt32)(datLen) >> 8) & 0xff);
            headerStartIndex++;
            binaryData[headerStartIndex] = (Byte)(((UInt32)(datLen) >> 16) & 0xff);
            headerStartIndex++;
            binaryData[headerStartIndex] = (Byte)(((UInt32)(datLen) >> 24) & 0xff);
            return (UInt32)(datLen + 4);
        }


        /// <summary>
        /// Generate Binary Code For Device Read From Event
        /// </summary>
        /// <param name="binaryData"></param>
        private UInt32 GenerateBinaryCodesSharingCategoryGroup4(ref List<byte> binaryData)
        {
            // Builds the same layout as the other sharing-category generators from
            // ReadfromBACnetList, encoding each item with GenerateBinaryCodeGeneralDeviceData.
            UInt32 datLen = 0;
            UInt32 mandatorydatLen = 0;
            List<int> listGroupCount = new List<int>();

            int Group_Count = ReadfromBACnetList.Count();
            int headerStartIndex = binaryData.Count();
            binaryData.Add(0xff);
            binaryData.Add(0xff);
            binaryData.Add(0xff);
            binaryData.Add(0xff);
            mandatorydatLen += 4;

            UInt16 GroupCount = (UInt16)Group_Count;
            binaryData.AddRange(BitConverter.GetBytes(GroupCount));
            mandatorydatLen += 2;
            datLen += 2;

            binaryData.AddRange(new Byte[2]);
            mandatorydatLen += 2;
            datLen += 2;
            for (int i = 0; i < Group_Count; i++)
            {
                UInt16 PropID = (UInt16)ReadfromBACnetList[i].PropID;
                binaryData.AddRange(BitConverter.GetBytes(PropID));
                mandatorydatLen += 2;
                datLen += 2;

                Byte mapSplitObjLen = 0;
                Byte mapSplitEntryCount = 0;
                binaryData.Add(mapSplitObjLen);
                binaryData.Add(mapSplitEntryCount);
                mandatorydatLen += 2;
                datLen += 2;

                listGroupCount.Add(binaryData.Count());
                binaryData.AddRange(new Byte[4] { 0xff, 0xff, 0xff, 0xff });
                mandatorydatLen += 4;
                datLen += 4;
            }
            for (int i = 0; i < Group_Count; i++)
            {
                int startidx = listGroupCount[i];
                // Offset of this group's block in 4-byte units, measured from the section's first
                // header byte.
                UInt32 GroupDatLen = mandatorydatLen / 4; //Byte => DWORD
                binaryData[startidx] = (Byte)(GroupDatLen & 0xff);
                startidx++;
                binaryData[startidx] = (Byte)((GroupDatLen >> 8) & 0xff);
                startidx++;
                binaryData[startidx] = (Byte)((GroupDatLen >> 16) & 0xff);
                startidx++;
                binaryData[startidx] = (Byte)((GroupDatLen >> 24) & 0xff);

                // A 16-bit block length, as in the third generator, so the two high bytes written
                // below are always zero.
                UInt16 serialDatlen = 0;
                int GroupHeaderByteCount = binaryData.Count();
                binaryData.Add(0xff);
                binaryData.Add(0xff);
                binaryData.Add(0xff);
                binaryData.Add(0xff);
                mandatorydatLen += 4;
                datLen += 4;
                UInt16 c = (UInt16)ReadfromBACnetList[i].GetPropertyDatListCount();
                binaryData.AddRange(BitConverter.GetBytes(c));
                mandatorydatLen += 2;
                datLen += 2;
                serialDatlen += 2;
                binaryData.AddRange(new Byte[2]);
                mandatorydatLen += 2;
                datLen += 2;
                serialDatlen += 2;
                //01 DeviceData
                for (int j = 0; j < c; j++)
                {
                    // The returned byte count feeds all three running lengths.
                    UInt16 dataCount = GenerateBinaryCodeGeneralDeviceData(ReadfromBACnetList[i].PropID, ReadfromBACnetList[i].GetPropertyDat(j), ref binaryData);
                    serialDatlen += dataCount;
                    mandatorydatLen += dataCount;
                    datLen += dataCount;
                }

                UInt16 GroupSerialDatLen = (UInt16)serialDatlen;
                binaryData[GroupHeaderByteCount] = (Byte)((GroupSerialDatLen) & 0xff);
                GroupHeaderByteCount++;
                binaryData[GroupHeaderByteCount] = (Byte)(((GroupSerialDatLen) >> 8) & 0xff);
                GroupHeaderByteCount++;
                binaryData[GroupHeaderByteCount] = (Byte)(((GroupSerialDatLen) >> 16) & 0xff);
                GroupHeaderByteCount++;
                binaryData[GroupHeaderByteCount] = (Byte)(((GroupSerialDatLen) >> 24) & 0xff);

            }
            // Patched after every block, so it covers all bytes appended after the header.
            binaryData[headerStartIndex] = (Byte)((UInt32)(datLen) & 0xff);
            headerStartIndex++;
            binaryData[headerStartIndex] = (Byte)(((UInt32)(datLen) >> 8) & 0xff);
            headerStartIndex++;
            binaryData[headerStartIndex] = (Byte)(((UInt32)(datLen) >> 16) & 0xff);
            headerStartIndex++;
            binaryData[headerStartIndex] = (Byte)(((UInt32)(datLen) >> 24) & 0xff);
            return (UInt32)(datLen + 4);
        }

        /// <summary>
        /// Appends one COV-unsubscription record for one object and returns how many bytes it
        /// appended. The record holds the object type as UInt16 plus two reserved bytes, the 4-byte
        /// object ID, a one-byte mode plus three reserved bytes, then a device part. The mode is 0
        /// for Disable, 1 for Unconditional and 2 for any other value. For Conditional,
        /// BACNetManager builds the device part for COVUDevice, and its length is whatever that
        /// call reports. For every other value, eight zero bytes are written instead.
        /// </summary>
        private UInt32 GenerateBinaryCodesCOVUEnabledSettings(BACNETIPOBJECTTYPE ObjType, UInt32 ObjID, int COVUEnableType,  string COVUDevice, ref List<byte> binaryData)
        {//dat len to 24
            UInt32 datLen = 0;

            // The enum value is narrowed to 16 bits before being written in host byte order.
            UInt16 iObjType = (UInt16)ObjType;
            binaryData.AddRange(BitConverter.GetBytes(iObjType));
            datLen += 2;
            binaryData.AddRange(new Byte[2]);//reserved
            datLen += 2;
            //Obj ID
            binaryData.AddRange(BitConverter.GetBytes(ObjID));
            datLen += 4;

            // COV unsubscription type
            if (COVUEnableType == (int)GartaVan.BACNet.DataClasses.COVUnsubscriptionEnableType.Disable)
            {
                binaryData.Add(0);
            }
            else if (COVUEnableType == (int)GartaVan.BACNet.DataClasses.COVUnsubscriptionEnableType.Unconditional)
            {
                binaryData.Add(1);
            }
            else
            {
                binaryData.Add(2);
            }
            datLen += 1;
            binaryData.AddRange(new Byte[3]); //reserved
            datLen += 3;


            //Device struct
            int devStructSize = BACNetManager.Instance.WindLDRMaxDeviceStructSize;
            // Only Conditional appends a device struct. A value that is neither Disable,
            // Unconditional nor Conditional gets mode byte 2 above but still takes the zero-filled
            // branch below.
            if(COVUEnableType == (int)GartaVan.BACNet.DataClasses.COVUnsubscriptionEnableType.Conditional)
            {

                Byte[] data = new Byte[devStructSize];
                string device = COVUDevice;
                // The manager resolves the operand type from the device string, and that type
                // chooses how the struct is built.
                WindLDROperandTypes devType = (WindLDROperandTypes)(BACNetManager.Instance.GetOperandTypeForWindLDR(device));
                UInt16 devStructLen = 0;
                // The manager appends the struct to binaryData itself and reports its length
                // through devStructLen. That length must be added to datLen so the caller's
                // section totals stay in step with the list.
                BACNetManager.Instance.CreateDeviceStructByOperandType(helper, device, 0xff, 0xff, (int)devType, ref binaryData, ref devStructLen);

                datLen += devStructLen;
            }
            else
            {
                binaryData.AddRange(new Byte[8]); //devstruct 后8bytes
                datLen += 8; // 8 + 8 + 4 + 4 = 24
            }
            // The caller sums this into its own section length, so it must equal the bytes
            // appended here.
            return datLen;
        }

        /// <summary>
        /// Writes the control-function section: a 4-byte length header, a UInt16 record count and
        /// two reserved bytes, then one COV-unsubscription record per object. Records follow a
        /// fixed order: analog input, output, value, then binary input, output, value, then
        /// multi-state input, output, value, the last three only when ProtocolRevision is nonzero.
        /// A null list adds no records. The return value is the total number of bytes appended,
        /// header included.
        /// </summary>
        private UInt32 GenerateBinaryCodesControlFunctionGroup(List<BACnetIPAnalogInputData> bacnetIPAnalogInputDataList, List<BACnetIPAnalogOutputData> bacnetIPAnalogOutputDataList,
                                                                List<BACnetIPAnalogValueData> bacnetIPAnalogValueDataList,
                                                                List<BACnetIPBinaryInputData> bacnetIPBinaryInputDataList, List<BACnetIPBinaryOutputData> bacnetIPBinaryOutputDataList, 
                                                                List<BACnetIPBinaryValueData> bacnetIPBinaryValueDataList,
                                                                List<BACnetIPMultiStateInputData> bacnetIPMultiStateInputDataList, List<BACnetIPMultiStateOutputData> bacnetIPMultiStateOutputDataList, List<BACnetIPMultiStateValueData> bacnetIPMultiStateValueDataList,
                                                                ref List<byte> binaryData)
        {
            // Unlike the sharing-category generators, datLen here includes the 4-byte header, and
            // the header is subtracted back out before patching.
            UInt32 datLen = 0;
            UInt32 mandatorydatLen = 0;

            int headerStartIndex = binaryData.Count();
            binaryData.Add(0xff);
            binaryData.Add(0xff);
            binaryData.Add(0xff);
            binaryData.Add(0xff);
            datLen += 4;

            UInt16 iAnalogInputCount = 0;
            UInt16 iAnalogOutputCount = 0;
            UInt16 iAnalogValueCount = 0;
            UInt16 iBinaryInputCount = 0;
            UInt16 iBinaryOutputCount = 0;
            UInt16 iBinaryValueCount = 0;
            UInt16 iMultiStateInputCount = 0;
            UInt16 iMultiStateOutputCount = 0;
            UInt16 iMultiStateValueCount = 0;
            // A null list counts as zero, so its loop below never runs and none of its elements
            // are read.
            if (bacnetIPAnalogInputDataList != null) { iAnalogInputCount = (UInt16)bacnetIPAnalogInputDataList.Count(); }
            if (bacnetIPAnalogOutputDataList != null) { iAnalogOutputCount = (UInt16)bacnetIPAnalogOutputDataList.Count(); }
            if (bacnetIPAnalogValueDataList != null) { iAnalogValueCount = (UInt16)bacnetIPAnalogValueDataList.Count(); }
            if (bacnetIPBinaryInputDataList != null) { iBinaryInputCount = (UInt16)bacnetIPBinaryInputDataList.Count(); }
            if (bacnetIPBinaryOutputDataList != null) { iBinaryOutputCount = (UInt16)bacnetIPBinaryOutputDataList.Count(); }
            if (bacnetIPBinaryValueDataList != null) { iBinaryValueCount = (UInt16)bacnetIPBinaryValueDataList.Count(); }
            // With ProtocolRevision 0 the multi-state counts stay 0, so those objects are neither
            // counted nor written even when their lists are supplied.
            if(bacnetIPBaseData.ProtocolRevision !=0)
            {
                if (bacnetIPMultiStateInputDataList != null) { iMultiStateInputCount = (UInt16)bacnetIPMultiStateInputDataList.Count(); }
                if (bacnetIPMultiStateOutputDataList != null) { iMultiStateOutputCount = (UInt16)bacnetIPMultiStateOutputDataList.Count(); }
                if (bacnetIPMultiStateValueDataList != null) { iMultiStateValueCount = (UInt16)bacnetIPMultiStateValueDataList.Count(); }
            }

            // The sum of up to nine counts is cast to UInt16, which keeps only its low 16 bits.
            // This count must match the number of records the loops below append.
            UInt16 iEnabledCOVUCount = 
                (UInt16)(iAnalogInputCount + iAnalogOutputCount + iAnalogValueCount + iBinaryInputCount + iBinaryOutputCount + iBinaryValueCount 
                + iMultiStateInputCount + iMultiStateOutputCount + iMultiStateValueCount);
            // ControlFunctionGroup CCommonData
            
            binaryData.AddRange(BitConverter.GetBytes(iEnabledCOVUCount));
            datLen += 2;
            binaryData.AddRange(new Byte[2]);//reserved
            datLen += 2;

            // Loop bounds come from the UInt16 counts above rather than the list sizes.
            for (int i = 0; i < iAnalogInputCount; i++)
            {
                // Every non-digit is removed and the remaining digits are joined, for example
                // "analog-input,7" gives "7". If no digits remain, or the number exceeds UInt32,
                // TryParse fails and sets objID to 0.
                string subStringData = Regex.Replace(bacnetIPAnalogInputDataList[i].Object_Identifier, "[^\\d]", "");
                UInt32 objID = 0;
                UInt32.TryParse(subStringData, out objID);
                // Each record's length is added into the section total.
                datLen += GenerateBinaryCodesCOVUEnabledSettings(BACNETIPOBJECTTYPE.analog_input, objID, bacnetIPAnalogInputDataList[i].Unsubscribed_COV, bacnetIPAnalogInputDataList[i].Unsubscribed_COV_Device, ref binaryData);
            }
            for (int i = 0; i < iAnalogOutputCount; i++)
            {
                string subStringData = Regex.Replace(bacnetIPAnalogOutputDataList[i].Object_Identifier, "[^\\d]", "");
                UInt32 objID = 0;
                UInt32.TryParse(subStringData, out objID);
                datLen += GenerateBinaryCodesCOVUEnabledSettings(BACNETIPOBJECTTYPE.analog_output, objID, bacnetIPAnalogOutputDataList[i].Unsubscribed_COV, bacnetIPAnalogOutputDataList[i].Unsubscribed_COV_Device, ref binaryData);
            }
            for (int i = 0; i < iAnalogValueCount; i++)
            {
                string subStringData = Regex.Replace(bacnetIPAnalogValueDataList[i].Object_Identifier, "[^\\d]", "");
                UInt32 objID = 0;
                UInt32.TryParse(subStringData, out objID);
                datLen += GenerateBinaryCodesCOVUEnabledSettings(BACNETIPOBJECTTYPE.analog_value, objID, bacnetIPAnalogValueDataList[i].Unsubscribed_COV, bacnetIPAnalogValueDataList[i].Unsubscribed_COV_Device, ref binaryData);
            }
            for (int i = 0; i < iBinaryInputCount; i++)
            {
                string subStringData = Regex.Replace(bacnetIPBinaryInputDataList[i].Object_Identifier, "[^\\d]", "");
                UInt32 objID = 0;
                UInt32.TryParse(subStringData, out objID);
                datLen += GenerateBinaryCodesCOVUEnabledSettings(BACNETIPOBJECTTYPE.binary_input, objID, bacnetIPBinaryInputDataList[i].Unsubscribed_COV, bacnetIPBinaryInputDataList[i].Unsubscribed_COV_Device, ref binaryData);
            }
            for (int i = 0; i < iBinaryOutputCount; i++)
            {
                string subStringData = Regex.Replace(bacnetIPBinaryOutputDataList[i].Object_Identifier, "[^\\d]", "");
                UInt32 objID = 0;
                UInt32.TryParse(subStringData, out objID);
                datLen += GenerateBinaryCodesCOVUEnabledSettings(BACNETIPOBJECTTYPE.binary_output, objID, bacnetIPBinaryOutputDataList[i].Unsubscribed_COV, bacnetIPBinaryOutputDataList[i].Unsubscribed_COV_Device, ref binaryData);
            }
            for (int i = 0; i < iBinaryValueCount; i++)
            {
                string subStringData = Regex.Replace(bacnetIPBinaryValueDataList[i].Object_Identifier, "[^\\d]", "");
                UInt32 objID = 0;
                UInt32.TryParse(subStringData, out objID);
                datLen += GenerateBinaryCodesCOVUEnabledSettings(BACNETIPOBJECTTYPE.binary_value, objID, bacnetIPBinaryValueDataList[i].Unsubscribed_COV, bacnetIPBinaryValueDataList[i].Unsubscribed_COV_Device, ref binaryData);
            }
            // Same gate as when counting, so the count written above and the records written here
            // agree.
            if (bacnetIPBaseData.ProtocolRevision != 0)
            {
                for (int i = 0; i < iMultiStateInputCount; i++)
                {
                    string subStringData = Regex.Replace(bacnetIPMultiStateInputDataList[i].Object_Identifier, "[^\\d]", "");
                    UInt32 objID = 0;
                    UInt32.TryParse(subStringData, out objID);
                    datLen += GenerateBinaryCodesCOVUEnabledSettings(BACNETIPOBJECTTYPE.multi_state_input, objID, bacnetIPMultiStateInputDataList[i].Unsubscribed_COV, bacnetIPMultiStateInputDataList[i].Unsubscribed_COV_Device, ref binaryData);
                }
                for (int i = 0; i < iMultiStateOutputCount; i++)
                {
                    string subStringData = Regex.Replace(bacnetIPMultiStateOutputDataList[i].Object_Identifier, "[^\\d]", "");
                    UInt32 objID = 0;
                    UInt32.TryParse(subStringData, out objID);
                    datLen += GenerateBinaryCodesCOVUEnabledSettings(BACNETIPOBJECTTYPE.multi_state_output, objID, bacnetIPMultiStateOutputDataList[i].Unsubscribed_COV, bacnetIPMultiStateOutputDataList[i].Unsubscribed_COV_Device, ref binaryData);
                }
                for (int i = 0; i < iMultiStateValueCount; i++)
                {
                    string subStringData = Regex.Replace(bacnetIPMultiStateValueDataList[i].Object_Identifier, "[^\\d]", "");
                    UInt32 objID = 0;
                    UInt32.TryParse(subStringData, out objID);
                    datLen += GenerateBinaryCodesCOVUEnabledSettings(BACNETIPOBJECTTYPE.multi_state_value, objID, bacnetIPMultiStateValueDataList[i].Unsubscribed_COV, bacnetIPMultiStateValueDataList[i].Unsubscribed_COV_Device, ref binaryData);
                }
            }
            // The header stores the bytes after itself. For example, with no objects datLen is 8,
            // the header gets 4 and the method returns 8.
            mandatorydatLen = datLen-4;
            binaryData[headerStartIndex] = (Byte)((UInt32)(mandatorydatLen) & 0xff);
            headerStartIndex++;
            binaryData[headerStartIndex] = (Byte)(((UInt32)(mandatorydatLen) >> 8) & 0xff);
            headerStartIndex++;
            binaryData[headerStartIndex] = (Byte)(((UInt32)(mandatorydatLen) >> 16) & 0xff);
            headerStartIndex++;
            binaryData[headerStartIndex] = (Byte)(((UInt32)(mandatorydatLen) >> 24) & 0xff);
            // Includes the header, so it is the total number of bytes this method appended.
            return (UInt32)(datLen);
        }
        #endregion

        #region Data CompareTo
        /// <summary>
        /// Returns 1, -1 or 0 by numeric order. Comparing directly avoids the overflow that x - y
        /// could hit for values of large magnitude.
        /// </summary>
        public static int CompareInstances(int x, int y)
        {
            if (x > y)
            {
                return 1;
            }
            else if (x < y)
            {
                return -1;
            }
            return 0;
        }
        /// <summary>
        /// Sort comparer for analog inputs by the number formed from all digits in
        /// Object_Identifier. For example, "AI:12" against "AI:3" compares 12 with 3 and returns 1,
        /// giving numeric rather than text order. If either side has no digits, or too many for
        /// Int32, the method returns 0 and the pair counts as equal. A null identifier makes
        /// Regex.Replace throw ArgumentNullException.
        /// </summary>
        public static int CompareAnalogInput(BACnetIPAnalogInputData x, BACnetIPAnalogInputData y)
        {
            string subStringDataX = Regex.Replace(x.Object_Identifier, "[^\\d]", "");
            string subStringDataY = Regex.Replace(y.Object_Identifier, "[^\\d]", "");
            int instX = -1;
            int instY = -1;
            // TryParse overwrites the initial -1 whether or not it succeeds.
            if (!Int32.TryParse(subStringDataX, out instX))
            {
                return 0;
            }
            if (!Int32.TryParse(subStringDataY, out instY))
            {
                return 0;
            }
            return CompareInstances(instX, instY);
        }
        /// <summary>
        /// Analog-output version of the same comparer. Digits are joined from anywhere in the
        /// identifier, so a digit in a type prefix becomes part of the instance number.
        /// </summary>
        public static int CompareAnalogOutput(BACnetIPAnalogOutputData x, BACnetIPAnalogOutputData y)
        {
            string subStringDataX = Regex.Replace(x.Object_Identifier, "[^\\d]", "");
            string subStringDataY = Regex.Replace(y.Object_Identifier, "[^\\d]", "");
            int instX = -1;
            int instY = -1;
            // If either identifier fails to parse, the method returns 0 without looking at the
            // other.
            if (!Int32.TryParse(subStringDataX, out instX))
            {
                return 0;
            }
            if (!Int32.TryParse(subStringDataY, out instY))
            {
                return 0;
            }
            return CompareInstances(instX, instY);
        }
        /// <summary>
        /// Analog-value version of the same comparer. The result is always 1, -1 or 0 from
        /// CompareInstances, or 0 when either side does not parse.
        /// </summary>
        public static int CompareAnalogValue(BACnetIPAnalogValueData x, BACnetIPAnalogValueData y)
        {
            string subStringDataX = Regex.Replace(x.Object_Identifier, "[^\\d]", "");
            string subStringDataY = Regex.Replace(y.Object_Identifier, "[^\\d]", "");
            int instX = -1;
            int instY = -1;
            // An identifier without digits becomes an empty string, which fails to parse and leads
            // to 0.
            if (!Int32.TryParse(subStringDataX, out instX))
            {
                return 0;
            }
            if (!Int32.TryParse(subStringDataY, out instY))
            {
                return 0;
            }
            return CompareInstances(instX, instY);
        }
        /// <summary>
        /// Binary-input version of the same comparer. A number above Int32.MaxValue fails to parse,
        /// and the pair is then treated as equal.
        /// </summary>
        public static int CompareBinaryInput(BACnetIPBinaryInputData x, BACnetIPBinaryInputData y)
        {
            string subStringDataX = Regex.Replace(x.Object_Identifier, "[^\\d]", "");
            string subStringDataY = Regex.Replace(y.Object_Identifier, "[^\\d]", "");
            int instX = -1;
            int instY = -1;
            if (!Int32.TryParse(subStringDataX, out instX))
            {
                return 0;
            }
            if (!Int32.TryParse(subStringDataY, out instY))
            {
                return 0;
            }
            return CompareInstances(instX, instY);
        }
        /// <summary>
        /// Binary-output version of the same comparer. Two identifiers with the same digits compare
        /// as 0 even if their other characters differ.
        /// </summary>
        public static int CompareBinaryOutput(BACnetIPBinaryOutputData x, BACnetIPBinaryOutputData y)
        {
            string subStringDataX = Regex.Replace(x.Object_Identifier, "[^\\d]", "");
            string subStringDataY = Regex.Replace(y.Object_Identifier, "[^\\d]", "");
            int instX = -1;
            int instY = -1;
            if (!Int32.TryParse(subStringDataX, out instX))
            {
                return 0;
            }
            if (!Int32.TryParse(subStringDataY, out instY))
            {
                return 0;
            }
            return CompareInstances(instX, instY);
        }
        /// <summary>
        /// Binary-value version of the same comparer, ordering ascending by the parsed instance
        /// number when used with List.Sort.
        /// </summary>
        public static int CompareBinaryValue(BACnetIPBinaryValueData x, BACnetIPBinaryValueData y)
        {
            string subStringDataX = Regex.Replace(x.Object_Identifier, "[^\\d]", "");
            string subStringDataY = Regex.Replace(y.Object_Identifier, "[^\\d]", "");
            int instX = -1;
            int instY = -1;
            if (!Int32.TryParse(subStringDataX, out instX))
            {
                return 0;
            }
            if (!Int32.TryParse(subStringDataY, out instY))
            {
                return 0;
            }
            return CompareInstances(instX, instY);
        }
        /// <summary>
        /// Multi-state-input version of the same comparer. Leading zeros do not matter, because
        /// "05" and "5" both parse to 5.
        /// </summary>
        public static int CompareMultiStateInput(BACnetIPMultiStateInputData x, BACnetIPMultiStateInputData y)
        {
            string subStringDataX = Regex.Replace(x.Object_Identifier, "[^\\d]", "");
            string subStringDataY = Regex.Replace(y.Object_Identifier, "[^\\d]", "");
            int instX = -1;
            int instY = -1;
            if (!Int32.TryParse(subStringDataX, out instX))
            {
                return 0;
            }
            if (!Int32.TryParse(subStringDataY, out instY))
            {
                return 0;
            }
            return CompareInstances(instX, instY);
        }
        /// <summary>
        /// Multi-state-output version of the same comparer. As in the others, a non-parsing
        /// identifier on either side yields 0.
        /// </summary>
        public static int CompareMultiStateOutput(BACnetIPMultiStateOutputData x, BACnetIPMultiStateOutputData y)
        {
            string subStringDataX = Regex.Replace(x.Object_Identifier, "[^\\d]", "");
            string subStringDataY = Regex.Replace(y.Object_Identifier, "[^\\d]", "");
            int instX = -1;
            int instY = -1;
            if (!Int32.TryParse(subStringDataX, out instX))
            {
                return 0;
            }
            if (!Int32.TryParse(subStringDataY, out instY))
            {
                return 0;
            }
            return CompareInstances(instX, instY);
        }     
        #endregion
    }
}

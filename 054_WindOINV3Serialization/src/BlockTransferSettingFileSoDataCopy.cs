/*
 * Lays out, writes and reads the data copy section of the settings file. SetDataForDataCopy turns
 * each non-default data copy setting into a structure and computes every setting's offset and the
 * section's total size. SaveDataForDataCopy writes those structures, and ReadDataForDataCopy
 * parses them back in the same byte order. GetDataForDataCopy then copies them into the matching
 * entries of the DataCopyCDC list. The size arithmetic must match the bytes SaveDataForDataCopy
 * emits, because the stored offsets and range size come from it.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;

using WindOINV3.CDC;
using WindLDR.Globals;
using WindOINV3.Common.HelperClasses;
using WindOINV3.Serialization;
using WindOINV3.TriggerConditionManager;
    
namespace WindOINV3.Serialization
{
    partial class BlockTransferSettingFileSO
    {
        #region Member Variables

        /// <summary>
        /// Data copy section: total size, setting count, padding, per-setting offsets and the
        /// setting structures themselves.
        /// </summary>
        DATACOPY_FUNCTION_RANGE_STRUCT dataCopyFunctionRangeStruct;

        #endregion

        #region Public Function Member

        /// <summary>
        /// Size of the fixed section head: the unmanaged sizes of the range and count fields, the
        /// padding, and a 4-byte offset per channel. The first setting's data starts at this size,
        /// so it is also the first offset stored.
        /// </summary>
        int GetBaseSizeOfDataCopyFunctionRange(int channelCount)
        {
            //**  DATA COPY FUNCTION RANGE STRUCTURE**
            // DATACOPY FUNCTION RANGE 4 BYTES
            // NUMBER OF SETTINGS 2BYTES
            // Dummy bytes
            // * For each Data Copy channel there is a 4 byte offset address to the start data of the Data Copy channel.
            return Marshal.SizeOf(dataCopyFunctionRangeStruct.DataCopyFunctionRange)
                + Marshal.SizeOf(dataCopyFunctionRangeStruct.NumberOfSettings)
                + dataCopyFunctionRangeStruct.Dummy.Length
                + 4 * channelCount;
        }

        /// <summary>
        /// Absolute position of the data copy section: the recipe section start plus the recipe
        /// section size, so it lies directly after the recipe section.
        /// </summary>
        uint GetDataCopyFunctionRangePointer(uint recipeRangeSize)
        {
            return this.headerRangeStruct.RecipeFunctionRangePointer + recipeRangeSize;
        }

        /// <summary>
        /// Builds the structures for every setting whose IsDefault is false and computes sizes
        /// along the way. sizeOfStruct holds the running byte count from the section start, so each
        /// setting's offset is the size of everything before it. With a head of size B and a first
        /// setting of size S1, the offsets are B and B + S1. The count is stored through a byte
        /// cast, so more than 255 settings would wrap.
        /// </summary>
        void SetDataForDataCopy(DataCopyCDC dataCopyCDC)
        {
            var enabledChannels = dataCopyCDC.DataCopySettingCDCList.Where(u => !u.IsDefault).ToList();
            this.dataCopyFunctionRangeStruct.NumberOfSettings = (byte)enabledChannels.Count;
            int sizeOfStruct = this.GetBaseSizeOfDataCopyFunctionRange(enabledChannels.Count); //fixed size

            for (int i = 0; i < enabledChannels.Count; i++)
            {
                DataCopySettingCDC cdcDataCopySetting = enabledChannels[i];
                this.dataCopyFunctionRangeStruct.OffsetToDataCopySetting.Add((uint)sizeOfStruct);

                #region Data copy setting structure
                //DATACOPY Channel No 2bytes
                //Number of items 2bytes
                //DATACOPY OPTION and DATACOPY STATUS DEVICE ENABLE or DISABLE(1byte)
                //dummy
                //Complete Device
                //First Status Device
                //TRIGGER_CONDITIONS

                DATACOPY_SETTINGS_STRUCT settingStruct = new DATACOPY_SETTINGS_STRUCT(true);

                settingStruct.ChannelNo = cdcDataCopySetting.DataCopyNo;
                // Option byte: bit 0 holds IsEnable and bit 1 holds IsUseStatusDevice;
                // GetDataForDataCopy reads back the same bits.
                byte opt = 0;

                WindOINV3.Common.BitOperations.SetBitAtPosition(ref opt, 0, cdcDataCopySetting.IsEnable);
                WindOINV3.Common.BitOperations.SetBitAtPosition(ref opt, 1, cdcDataCopySetting.IsUseStatusDevice);
                settingStruct.DataCopyOption = opt;
                settingStruct.NumberOfItems = (byte)cdcDataCopySetting.DataCopyItemList.Count;

                SerializationManager.Default.GetDeviceInfo(cdcDataCopySetting.CompleteDevice, ref settingStruct.CompleteDeviceStruct);
                SerializationManager.Default.GetDeviceInfo(cdcDataCopySetting.StatusDevice, ref settingStruct.StatusDeviceStruct);

                // The trigger condition is loaded first so that its serialized size can be stored
                // in the trigger info and counted in the size below.
                settingStruct.objTriggerConditionManagerSO.SetInputTriggerData(cdcDataCopySetting.ObjTriggerConditionCDC, "");
                settingStruct.TriggerInfoStruct.m_nSizeOfTriggerCondition = (short)settingStruct.objTriggerConditionManagerSO.GetTriggerObjectSize();
                // The dummy is written as a 2-byte zero after the trigger size. The size sum below
                // counts these two shorts, the 5 bytes of channel number, item count and option,
                // the padding, both device structures and the trigger data.
                settingStruct.TriggerInfoStruct.m_nDummy = 0;

                // Size in bytes of this structure
                sizeOfStruct += 5  // ChannelNo + NumberOfItems + DataCopyOption
                 + settingStruct.Dummy.Length
                 + Marshal.SizeOf(settingStruct.CompleteDeviceStruct)
                 + Marshal.SizeOf(settingStruct.StatusDeviceStruct)
                 + 2 // short - length of next struct
                 + 2 // m_nDummy
                 + settingStruct.TriggerInfoStruct.m_nSizeOfTriggerCondition; // size of trigger condition data
                #endregion

                #region Foreach DataCopyItemCDC
                // Repeated for each destination data copy region
                for (int j = 0; j < cdcDataCopySetting.DataCopyItemList.Count; j++)
                {
                    // Each item adds its two device structures, the 2-byte count and its padding
                    // to the running size, matching the bytes SaveDataForDataCopy writes per item.
                    DATACOPY_ITEM_STRUCT itemStruct = new DATACOPY_ITEM_STRUCT(true);
                    DataCopyItemCDC itemCDC = cdcDataCopySetting.DataCopyItemList[j];

                    SerializationManager.Default.GetDeviceInfo(itemCDC.SourceDevice, ref itemStruct.DeviceSourceStruct);
                    SerializationManager.Default.GetDeviceInfo(itemCDC.DestinationDevice, ref itemStruct.DeviceDestinationStruct);
                    itemStruct.DataCount = (ushort)itemCDC.DataCount;

                    settingStruct.DataCopyItemStruct.Add(itemStruct);

                    sizeOfStruct +=
                        Marshal.SizeOf(itemStruct.DeviceSourceStruct)
                        + Marshal.SizeOf(itemStruct.DeviceDestinationStruct)
                        + 2 // DataCount
                        + itemStruct.Dummy.Length;
                }
                #endregion

                // Calculate channel name length and add it
                settingStruct.ChannelName = cdcDataCopySetting.DataCopyName;
                // The UTF-8 byte count is used rather than the character count, so a non-ASCII
                // name adds more than one byte per character before alignment.
                sizeOfStruct += Helper.Get4nAlignedTextLength(Encoding.UTF8.GetByteCount(settingStruct.ChannelName));

                // Add the new channel to the function range structure
                this.dataCopyFunctionRangeStruct.DataCopySettingStruct.Add(settingStruct);
            }

            // Set total size in bytes of the new function range
            this.dataCopyFunctionRangeStruct.DataCopyFunctionRange = (uint)sizeOfStruct;
        }

        /// <summary>
        /// Copies each read setting into the existing CDC entry at index ChannelNo - 1, so channel
        /// numbers are treated as 1-based and must fall within the list; ChannelNo 0 gives an index
        /// of -1. The trigger condition is restored into the setting's trigger object, and its ID
        /// is then used to look up the trigger setting that supplies TriggerType and DataType.
        /// Items read from the file are added to the entry's DataCopyItemList.
        /// </summary>
        void GetDataForDataCopy(DataCopyCDC dataCopyCDC)
        {

            for (int i = 0; i < dataCopyFunctionRangeStruct.DataCopySettingStruct.Count; i++)
            {
                DATACOPY_SETTINGS_STRUCT settingStruct = dataCopyFunctionRangeStruct.DataCopySettingStruct[i];
                DataCopySettingCDC cdcDataCopySetting = dataCopyCDC.DataCopySettingCDCList[settingStruct.ChannelNo - 1];

                #region DataCopySettingCDC formation from the passed structure
                cdcDataCopySetting.IsDefault = false;
                cdcDataCopySetting.DataCopyNo = settingStruct.ChannelNo;
                cdcDataCopySetting.IsEnable = WindOINV3.Common.BitOperations.GetBitAtPosition(settingStruct.DataCopyOption, 0);
                cdcDataCopySetting.IsUseStatusDevice = WindOINV3.Common.BitOperations.GetBitAtPosition(settingStruct.DataCopyOption, 1);
                cdcDataCopySetting.CompleteDevice= SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(settingStruct.CompleteDeviceStruct, "ALL");
                cdcDataCopySetting.StatusDevice = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(settingStruct.StatusDeviceStruct, "ALL");

                settingStruct.objTriggerConditionManagerSO.GetInputTriggerData(cdcDataCopySetting.ObjTriggerConditionCDC, "");

                var triggerSettingCDC = TriggerConditionManager.TriggerConditionManager.Default.GetTriggerConditionSettingCDC(cdcDataCopySetting.ObjTriggerConditionCDC.DeviceORTriggerCondtnID);
                
                cdcDataCopySetting.TriggerType = triggerSettingCDC.InputTriggerType;
                cdcDataCopySetting.DataType = triggerSettingCDC.InputDataType;

                for (int j = 0; j < settingStruct.NumberOfItems; j++)
                {
                    DATACOPY_ITEM_STRUCT itemStruct = settingStruct.DataCopyItemStruct[j];
                    DataCopyItemCDC itemCDC = new DataCopyItemCDC();
                    itemCDC.SourceDevice = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(itemStruct.DeviceSourceStruct, "ALL");
                    itemCDC.DestinationDevice = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(itemStruct.DeviceDestinationStruct, "ALL");
                    itemCDC.DataCount= itemStruct.DataCount;
                    cdcDataCopySetting.DataCopyItemList.Add(itemCDC);
                    
                }
                cdcDataCopySetting.DataCopyName = settingStruct.ChannelName;

                #endregion
            }
        }
       
        #endregion

        #region Private Function Members

        /// <summary>
        /// Writes the section as total size, setting count as 2 bytes, padding, all offsets, then
        /// per setting its channel number, item count, option byte, padding, both devices, trigger
        /// size and dummy, trigger data, items and name. ReadDataForDataCopy must read exactly this
        /// order.
        /// </summary>
        void SaveDataForDataCopy(BinaryWriterEx bw)
        {
            bw.WriteUInt(this.dataCopyFunctionRangeStruct.DataCopyFunctionRange);
            bw.WriteUShort(this.dataCopyFunctionRangeStruct.NumberOfSettings);
            foreach (var type in this.dataCopyFunctionRangeStruct.Dummy)
            {
                bw.WriteByte(type);
            }
            for (int i = 0; i < this.dataCopyFunctionRangeStruct.OffsetToDataCopySetting.Count; i++)
            {
                bw.WriteUInt(this.dataCopyFunctionRangeStruct.OffsetToDataCopySetting[i]);
            }

            for (int i = 0; i < this.dataCopyFunctionRangeStruct.DataCopySettingStruct.Count; i++)
            {
                DATACOPY_SETTINGS_STRUCT settingStruct = dataCopyFunctionRangeStruct.DataCopySettingStruct[i];
                bw.WriteUShort(settingStruct.ChannelNo);
                bw.WriteUShort(settingStruct.NumberOfItems);
                bw.WriteByte(settingStruct.DataCopyOption);
                foreach (var type in settingStruct.Dummy)
                {
                    bw.WriteByte(type);
                }
                SerializationManager.Default.WriteDeviceData(bw, settingStruct.CompleteDeviceStruct);
                SerializationManager.Default.WriteDeviceData(bw, settingStruct.StatusDeviceStruct);
                bw.WriteShort(settingStruct.TriggerInfoStruct.m_nSizeOfTriggerCondition);
                bw.WriteShort(settingStruct.TriggerInfoStruct.m_nDummy);
                settingStruct.objTriggerConditionManagerSO.WriteTriggerData(ref bw); //write trigger conditio
                for (int j = 0; j < settingStruct.DataCopyItemStruct.Count; j++)
                {
                    DATACOPY_ITEM_STRUCT itemStruct = settingStruct.DataCopyItemStruct[j];
                    SerializationManager.Default.WriteDeviceData(bw, itemStruct.DeviceSourceStruct);
                    SerializationManager.Default.WriteDeviceData(bw, itemStruct.DeviceDestinationStruct);
                    bw.WriteUShort(itemStruct.DataCount);
                    foreach (var type in itemStruct.Dummy)
                    {
                        bw.WriteByte(type);
                    }
                }
                bw.WriteString(settingStruct.ChannelName, Encoding.UTF8, 0);
            }
        }

        /// <summary>
        /// Reads the section one field after another in SaveDataForDataCopy's order; the offsets
        /// are kept but never used to seek. The 2-byte dummy written after the trigger size is read
        /// as two single bytes into m_MembraneSwitch and m_nDummy, which keeps the byte count the
        /// same. The setting count and item counts read from the file drive the loops.
        /// </summary>
        void ReadDataForDataCopy(BinaryReaderEx br)
        {
            dataCopyFunctionRangeStruct.DataCopyFunctionRange = br.ReadUInt();
            dataCopyFunctionRangeStruct.NumberOfSettings = br.ReadUShort();
            for (int i = 0; i < dataCopyFunctionRangeStruct.Dummy.Length; i++)
            {
                dataCopyFunctionRangeStruct.Dummy[i] = br.ReadByte();
            }
            for (int i = 0; i < dataCopyFunctionRangeStruct.NumberOfSettings; i++)
            {
                dataCopyFunctionRangeStruct.OffsetToDataCopySetting.Add(br.ReadUInt());
            }
            for (int i = 0; i < dataCopyFunctionRangeStruct.NumberOfSettings; i++)
            {
                var settingStruct = new DATACOPY_SETTINGS_STRUCT(true);
                settingStruct.ChannelNo=br.ReadUShort();
                settingStruct.NumberOfItems = br.ReadUShort();
                settingStruct.DataCopyOption = br.ReadByte();
                for (int j = 0; j < settingStruct.Dummy.Length; j++)
                {
                    settingStruct.Dummy[j] = br.ReadByte();
                }
                settingStruct.CompleteDeviceStruct=SerializationManager.Default.ReadDeviceData(br);
                settingStruct.StatusDeviceStruct = SerializationManager.Default.ReadDeviceData(br);
                settingStruct.TriggerInfoStruct.m_nSizeOfTriggerCondition = br.ReadShort();
                settingStruct.TriggerInfoStruct.m_MembraneSwitch = br.ReadByte();
                settingStruct.TriggerInfoStruct.m_nDummy = br.ReadByte();
                settingStruct.objTriggerConditionManagerSO.ReadTriggerData(ref br, "");
                for (int j = 0; j < settingStruct.NumberOfItems; j++)
                {
                    var itemStruct = new DATACOPY_ITEM_STRUCT(true);
                    itemStruct.DeviceSourceStruct=SerializationManager.Default.ReadDeviceData(br);
                    itemStruct.DeviceDestinationStruct = SerializationManager.Default.ReadDeviceData(br);
                    itemStruct.DataCount=br.ReadUShort();
                    for (int k = 0; k < itemStruct.Dummy.Length; k++)
                    {
                        itemStruct.Dummy[k] = br.ReadByte();
                    }
                    settingStruct.DataCopyItemStruct.Add(itemStruct);
                }
                settingStruct.ChannelName = br.ReadString(Encoding.UTF8);
                dataCopyFunctionRangeStruct.DataCopySettingStruct.Add(settingStruct);
            }
        }

        #endregion
    }
}

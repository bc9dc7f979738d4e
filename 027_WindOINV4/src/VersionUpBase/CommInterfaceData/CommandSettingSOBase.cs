/*
 * Reads and writes one user protocol command in two separate passes: the index entry through the
 * SerializeIndexTableData pair and the configuration block through the SerializeConfigurationData
 * pair. Each reader and its writer handle the fields in the same order. Devices go through the
 * shared SerializationManagerBase.Default, the trigger through a PartObjectSOBase, and each data
 * setting through the object CreateParameterSO picks from its type bytes. GetObjectSize has to
 * agree byte for byte with the configuration writer.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;
using WindLDR.Globals;
using WindOINV3.CDC;
using WindOINV3.Common.HelperClasses;
using WindOINV4.VersionUpBase.Core;
using WindOINV4.VersionUpBase.DataSetting;
using WindOINV4.VersionUpBase.PartObjects;
using WindOINV4.VersionUpBase.Structures;

namespace WindOINV4.VersionUpBase.CommInterfaceData
{
    /// <summary>
    /// One command of a user protocol. Its 8-byte index entry (number, type, pointer) is in the
    /// protocol's index table; its configuration holds the completed and status devices, the
    /// configuration range, the trigger (kept in objPartObjectSO), the data settings each led by
    /// its type byte and ended by a -1 word, and the comment.
    /// </summary>
    public class CommandSettingSOBase
    {
        private short txDRxDNo;
        private short txDRxDType;
        /// <summary>
        /// This pointer is read and written back as is; nothing in this class updates it.
        /// </summary>
        private uint settingDataPointer;
        private DEVICE_STRUCT completedDevice;
        private DEVICE_STRUCT statusDevice;
        private CONFIGURATION_DATA_RANGE_STRUCT configurationDataRangeStruct;
        private TRIGGER_INFO triggerInfo;
        /// <summary>
        /// Here this object holds only the trigger: ReadTriggerData fills it, and WriteTriggerData
        /// and GetTriggerObjectSize read it back.
        /// </summary>
        private PartObjectSOBase objPartObjectSO;
        private List<DataSettingBaseSOBase> arrDataSettingBaseSO;
        /// <summary>
        /// This is written as the 4-byte -1 word that ends the data settings. Every byte of -1 is
        /// 0xFF, and 255 &gt; 5 stops the reader's loop.
        /// </summary>
        private int terminate;
        private string rxDTxDComment;

        public CommandSettingSOBase()
        {
            // These defaults let a command that was never read still be written and sized: no
            // settings, an empty comment and the -1 terminator.
            completedDevice = new DEVICE_STRUCT(true);
            statusDevice = new DEVICE_STRUCT(true);
            configurationDataRangeStruct = new CONFIGURATION_DATA_RANGE_STRUCT();
            triggerInfo = new TRIGGER_INFO(true);
            objPartObjectSO = new PartObjectSOBase();
            arrDataSettingBaseSO = new List<DataSettingBaseSOBase>();
            terminate = -1;
            rxDTxDComment = string.Empty;
        }

        public void SerializeIndexTableData(ref BinaryReaderEx br)
        {
            // The entry is 2 + 2 + 4 bytes, and the writer overload below keeps this order.
            txDRxDNo = br.ReadShort();
            txDRxDType = br.ReadShort();
            settingDataPointer = br.ReadUInt();
        }

        public void SerializeIndexTableData(ref BinaryWriterEx bw)
        {
            bw.WriteShort(txDRxDNo);
            bw.WriteShort(txDRxDType);
            bw.WriteUInt(settingDataPointer);
        }

        public void SerializeConfigurationData(ref BinaryReaderEx br)
        {
            // Both devices go through the shared default manager, in the order the writer puts
            // them back.
            completedDevice = SerializationManagerBase.Default.ReadDeviceData(br);
            statusDevice = SerializationManagerBase.Default.ReadDeviceData(br);
            configurationDataRangeStruct.RxDTimeOut = br.ReadByte();
            configurationDataRangeStruct.TransmitWait = br.ReadByte();
            configurationDataRangeStruct.CommandBytes = br.ReadShort();
            configurationDataRangeStruct.RxDOption = br.ReadByte();
            configurationDataRangeStruct.RxDStartDelimiter = br.ReadByte();
            configurationDataRangeStruct.RxDEndDelimiter = br.ReadByte();
            configurationDataRangeStruct.BCCDigit = br.ReadByte();
            // The trigger size read here is only kept; on write it is replaced by the size the
            // trigger object reports.
            triggerInfo.SizeOfTriggerCondition = br.ReadShort();
            triggerInfo.Dummy = br.ReadShort();
            // The trigger condition itself follows the two trigger header words and is consumed by
            // the trigger object.
            objPartObjectSO.ReadTriggerData(ref br);

            // Each data setting starts with its type byte, 0 to 5; a byte above 5 is the first
            // byte of the -1 terminator word. Types 0 and 1 have a display type byte that picks
            // the character or hexadecimal form.
            while (true)
            {
                byte parameterType = br.ReadByte();
                if (parameterType > 5)
                {
                    break;
                }

                byte displayType = 0;
                if (parameterType == 0 || parameterType == 1)
                {
                    displayType = br.ReadByte();
                }

                // This call never returns null here, since the loop has already left on any byte
                // above 5. The type byte read is stored on the object, so types 3 and 4, which
                // share one class, keep their own value.
                DataSettingBaseSOBase dataSettingSO = CreateParameterSO(parameterType, displayType);
                dataSettingSO.mbyParameterType = parameterType;
                dataSettingSO.ReadData(ref br);
                arrDataSettingBaseSO.Add(dataSettingSO);
            }

            // The loop's last ReadByte took the terminator's first byte. These three bytes finish
            // the 4-byte -1 word before the comment.
            br.ReadBytes(3);
            rxDTxDComment = br.ReadString();
        }

        public void SerializeConfigurationData(ref BinaryWriterEx bw)
        {
            SerializationManagerBase.Default.WriteDeviceData(bw, completedDevice);
            SerializationManagerBase.Default.WriteDeviceData(bw, statusDevice);
            bw.WriteByte(configurationDataRangeStruct.RxDTimeOut);
            bw.WriteByte(configurationDataRangeStruct.TransmitWait);
            bw.WriteShort(configurationDataRangeStruct.CommandBytes);
            bw.WriteByte(configurationDataRangeStruct.RxDOption);
            bw.WriteByte(configurationDataRangeStruct.RxDStartDelimiter);
            bw.WriteByte(configurationDataRangeStruct.RxDEndDelimiter);
            bw.WriteByte(configurationDataRangeStruct.BCCDigit);
            // The size field is recomputed from the trigger object, so it matches the trigger
            // bytes written next whatever value was read.
            triggerInfo.SizeOfTriggerCondition = (short)objPartObjectSO.GetTriggerObjectSize();
            bw.WriteShort(triggerInfo.SizeOfTriggerCondition);
            bw.WriteShort(triggerInfo.Dummy);
            objPartObjectSO.WriteTriggerData(ref bw);
            // This loop writes no type or display bytes of its own, while the reader expects each
            // setting to begin with them.
            foreach (DataSettingBaseSOBase dataSettingSO in arrDataSettingBaseSO)
            {
                dataSettingSO.WriteData(ref bw);
            }

            // Four bytes of 0xFF match the 1 + 3 bytes the reader takes after the last setting.
            bw.WriteInt(terminate);
            bw.WriteString(rxDTxDComment);
        }

        /// <summary>
        /// Size of the configuration block; it must count what SerializeConfigurationData writes.
        /// </summary>
        public int GetObjectSize()
        {
            int dataSettingSize = 0;
            foreach (DataSettingBaseSOBase dataSettingSO in arrDataSettingBaseSO)
            {
                dataSettingSize += dataSettingSO.GetObjectSize();
            }

            // The configuration range fields are written as 1+1+2+1+1+1+1 = 8 bytes, so the
            // structure's marshalled size has to equal that for the total to hold. The 4 counts
            // the terminator word, and the comment adds its aligned length.
            return Marshal.SizeOf(completedDevice) + Marshal.SizeOf(statusDevice) + Marshal.SizeOf(configurationDataRangeStruct) +
                Marshal.SizeOf(triggerInfo) + objPartObjectSO.GetTriggerObjectSize() + dataSettingSize + 4 + Helper.Get4nAlignedTextLength(rxDTxDComment);
        }

        public void DeleteExternalDeviceForTriggerConditions()
        {
            // This call passes through to the trigger object, the only part of the command it
            // touches.
            objPartObjectSO.DeleteExternalDeviceForTriggerConditions();
        }

        private DataSettingBaseSOBase CreateParameterSO(byte parameterType, byte displayType)
        {
            DataSettingBaseSOBase result = null;
            // Types 0 and 1 give the character form for display type 0 and the hexadecimal form
            // for any other value. For example, type 1 with display byte 2 gives
            // DataSettingSubCommandHexSOBase. A type above 5 matches no case and returns null.
            switch (parameterType)
            {
                case 0:
                    if (displayType == 0)
                    {
                        result = new DataSettingConstCharSOBase();
                    }
                    else
                    {
                        result = new DataSettingConstHexSOBase();
                    }

                    break;
                case 1:
                    if (displayType == 0)
                    {
                        result = new DataSettingSubCommandCharSOBase();
                    }
                    else
                    {
                        result = new DataSettingSubCommandHexSOBase();
                    }

                    break;
                case 2:
                    result = new DataSettingBCCSOBase();
                    break;
                case 3:
                case 4:
                    result = new DataSettingVariableDeviceSOBase();
                    break;
                case 5:
                    result = new DataSettingSkipSOBase();
                    break;
            }

            return result;
        }
    }
}

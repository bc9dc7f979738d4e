/*
 * Describes one data-copy channel setting: number, name, option byte, item count, padding,
 * completion and status devices, trigger info, its items and a trigger-condition manager. The
 * constructor gives channel 1 with no items.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using WindLDR.Globals;

namespace WindOINV3.Serialization
{
    [StructLayout(LayoutKind.Sequential)]
    public struct DATACOPY_SETTINGS_STRUCT
    {
        public UInt16 ChannelNo;
        public byte DataCopyOption;
        /// <summary>
        /// NumberOfItems is separate from DataCopyItemStruct.Count and is not updated when items
        /// are added.
        /// </summary>
        public UInt16 NumberOfItems;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] Dummy;
        public DEVICE_STRUCT CompleteDeviceStruct;
        public DEVICE_STRUCT StatusDeviceStruct;
        public TRIGGER_INFO TriggerInfoStruct;
        public List<DATACOPY_ITEM_STRUCT> DataCopyItemStruct;
        public string ChannelName;

        public TriggerConditionManagerSO objTriggerConditionManagerSO;

        #region Constructor

        /// <summary>
        /// The bool argument is not read; unlike default(DATACOPY_SETTINGS_STRUCT), this allocates
        /// Dummy, the item list and the manager, and builds the devices and trigger info through
        /// their (true) constructors, so none is null.
        /// </summary>
        public DATACOPY_SETTINGS_STRUCT(bool dummy)
            : this()
        {
            // Channel numbering starts at 1, while the zero counts match the empty item list.
            this.ChannelNo = 1;
            this.ChannelName = String.Empty;
            this.DataCopyOption = 0;
            this.NumberOfItems = 0;

            this.Dummy = new byte[3];

            for (int i = 0; i < this.Dummy.Length; i++)
            {
                this.Dummy[i] = Convert.ToByte('\0');
            }

            this.CompleteDeviceStruct = new DEVICE_STRUCT(true);
            this.StatusDeviceStruct = new DEVICE_STRUCT(true);
            this.TriggerInfoStruct = new TRIGGER_INFO(true);
            this.DataCopyItemStruct = new List<DATACOPY_ITEM_STRUCT>();
            this.objTriggerConditionManagerSO = new TriggerConditionManagerSO();
        }

        #endregion
    }
}

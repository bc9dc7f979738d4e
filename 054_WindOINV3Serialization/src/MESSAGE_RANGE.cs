/*
 * Defines fixed-layout records for a message list and the byte sizes used to place them in binary
 * output. MESSAGE_LIST_RANGE holds a message count plus lists of offsets and MESSAGE_DATA_RANGE
 * entries. Each range carries its settings, trigger data and a list of MESSAGE_DATA_BLOCK entries,
 * and each block holds either a string or a MESSAGE_DATA_DEVICE. Each struct's bool constructor
 * allocates its padding arrays at their MarshalAs lengths and builds its nested records. The
 * GetSize methods count only the fixed part of a record, not the ranges, blocks, strings or
 * devices it leads to.
 */
namespace WindOINV3.Serialization
{
    using System;
    using System.Runtime.InteropServices;
    using System.Collections.Generic;
    using WindLDR.Globals;
    public struct MESSAGE_LIST_RANGE
    {
        public ushort MessagesQuantity;
        /// <summary>
        /// Two zero bytes after the ushort count bring the header to 4 bytes.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] Dummy;

        /// <summary>
        /// GetSize counts 4 bytes per message for this offset table.
        /// </summary>
        public List<UInt32> MessageDataOffset;
        public List<MESSAGE_DATA_RANGE> MessageDataRange;

        /// <summary>
        /// The bool argument is never read. It only selects this constructor, because a struct's
        /// default constructor would leave the lists and the array null.
        /// </summary>
        public MESSAGE_LIST_RANGE(bool test)
        {
            MessagesQuantity = 0;
            Dummy = new byte[2];
            for (int i = 0; i < Dummy.Length; i++)
            {
                Dummy[i] = System.Convert.ToByte('\0');
            }
            MessageDataOffset = new List<uint>();
            MessageDataRange = new List<MESSAGE_DATA_RANGE>();
        }

        public int GetSize()
        {
            // 4 header bytes (2-byte count plus 2 padding bytes) and one 4-byte offset per
            // message. For 3 messages this gives 4 + 12 = 16. The data ranges themselves are not
            // included.
            int totalSize = 4 + (4 * this.MessagesQuantity);

            return totalSize;
        }
    }
    
    public struct MESSAGE_DATA_RANGE
    {
        public ushort MessageNo;
        public byte SocialMediaLinkFunction; //Disable : 0 | Enable : 1 
        public byte SocialMediaLinkOptionFlag; //For future expansions
        public byte CharacterCodeMessage; //Shift JIS : 4 | UTF - 8 : 2
        public byte CharacterCodeEncode; //ML1(default) : 0 | ML2 : 1
        public byte CharacterCodeDevice; //Shift JIS : 4 | UTF - 8 : 2
        public byte Dummy1;
        public byte AttchedFileOption;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] Dummy2;
        public DEVICE_STRUCT UseReportDeviceAddress;
        public TRIGGER_INFO TriggerInfo;
        public ushort AccountNo;
        public ushort Dummy3;
        public uint DatablocksQuantity;
        public List<MESSAGE_DATA_BLOCK> MessageDataBlock;
        public TriggerConditionManagerSO objTriggerConditionManagerSO;

        /// <summary>
        /// As with MESSAGE_LIST_RANGE, the argument only picks this constructor. It builds default
        /// device and trigger records, an empty block list and a new condition manager.
        /// </summary>
        public MESSAGE_DATA_RANGE(bool test)
        {
            MessageNo = 0;
            SocialMediaLinkFunction = 1;
            SocialMediaLinkOptionFlag = 0; 
            CharacterCodeMessage = 4;
            CharacterCodeEncode = 0;
            CharacterCodeDevice = 1;
            Dummy1 = 0;
            AttchedFileOption = 0;
            Dummy2 = new byte[3];
            for (int i = 0; i < Dummy2.Length; i++)
            {
                Dummy2[i] = System.Convert.ToByte('\0');
            }
            UseReportDeviceAddress = new DEVICE_STRUCT(true);
            TriggerInfo = new TRIGGER_INFO(true);
            AccountNo = 0;
            Dummy3 = 0;
            DatablocksQuantity = 0; //Message data quantity
            MessageDataBlock = new List<MESSAGE_DATA_BLOCK>();
            objTriggerConditionManagerSO = new TriggerConditionManagerSO();
        }

        public int GetSize()
        {
            // 12 covers MessageNo (2), the seven single-byte fields and Dummy2 (3). Then come the
            // marshaled sizes of the device and trigger records and the condition byte count the
            // trigger record reports. The final 2 + 2 + 4 are AccountNo, Dummy3 and
            // DatablocksQuantity. The data blocks and objTriggerConditionManagerSO add nothing
            // here.
            int totalSize = 12 + 
                            (Marshal.SizeOf(this.UseReportDeviceAddress)) + 
                            (Marshal.SizeOf(this.TriggerInfo)) + 
                            (this.TriggerInfo.m_nSizeOfTriggerCondition) + 
                            (2) + 2 + 4;  

            return totalSize;
        }
    }

    public struct MESSAGE_DATA_BLOCK
    {
        public byte DataType; //CDC MESSAGE_DATA_BLOCK_ENUM.DataTypeEnum
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] DataBlockDummy;
        public string DataBlockString;
        public MESSAGE_DATA_DEVICE DataBlockDevice;

        public MESSAGE_DATA_BLOCK(bool test)
        {
            // The block starts as the Null type, holding an empty string and a default device
            // record rather than null references.
            DataType = 2; //Device:0 | String:1 | Null:2
            DataBlockDummy = new byte[3];
            for (int i = 0; i < DataBlockDummy.Length; i++)
            {
                DataBlockDummy[i] = System.Convert.ToByte('\0');
            }
            DataBlockString = string.Empty;
            DataBlockDevice = new MESSAGE_DATA_DEVICE(true);
        }

        public int GetSize()
        {
            // Counts only the 1-byte DataType and its 3 padding bytes; the string or device
            // payload is not included.
            return 4;
        } 
    }
    
    public struct MESSAGE_DATA_DEVICE
    {
        public DEVICE_STRUCT DeviceAddress;
        public byte DisplayType; //Signed : 0 | Unsigned : 1 | Hexdecimal : 2
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] Dummy;
        public byte DataType; //Integer : 0 | Float : 1
        public byte Digits; //Decimal(Digits set for integer) | Integer(Digits set for float)
        public byte FloatingPointFlag; //FloatingPoint_lower : 0 | FloatingPoint_upper : 1
        public byte FloatingDigits;
        public ushort Words;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] Dummy2;

        public MESSAGE_DATA_DEVICE(bool test)
        {
            // Both padding arrays are zero-filled and the nested address is built with
            // DEVICE_STRUCT(true), so marshaling finds arrays of the declared lengths.
            DeviceAddress = new DEVICE_STRUCT(true);
            DisplayType = 0;
            Dummy = new byte[3];
            for (int i = 0; i < Dummy.Length; i++)
            {
                Dummy[i] = System.Convert.ToByte('\0');
            }
            DataType = 0;    
            Digits = 5;     
            FloatingPointFlag = 0;    
            FloatingDigits = 1;     
            Words = 0x40; 
            Dummy2 = new byte[2];
            for (int i = 0; i < Dummy2.Length; i++)
            {
                Dummy2[i] = System.Convert.ToByte('\0');
            }
        }
    }
}

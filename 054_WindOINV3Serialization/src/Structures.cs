  /*
   * Holds binary-layout settings records and two serializers. ReadTableSO collects read and write
   * device entries. Each public add call looks up the device's property, filters it, normalises
   * its bit field, adds derived addresses when a count is given, and skips duplicates. SaveData
   * then sorts the read entries and writes them as 8-byte records, and ReadData walks such records
   * back. RecipeBlockSO converts a recipe block between its CDC form and a binary block: SetData
   * fills it, CalculateBlockDataPointer must run before Write to lay out the channel offset table,
   * Write and Read share one field order, and GetData copies values back.
   */
  using System.Runtime.InteropServices;
using System;
using System.Collections.Generic;
using System.IO;
using WindOINV3.Common;
using System.Linq;
using WindOINV4.TagManager;
using WindOINV3.Common.HelperClasses;
using WindOINV4.WNVHelp;
using WindLDR.Globals;

namespace WindOINV3.Serialization
{
    /// <summary>
    /// Marshals to 4 bytes: the one-byte flag followed by three zero padding bytes.
    /// </summary>
    public struct UNIVERSALCOMPROTOCOL_DATARANGE_STRUCT
    {
        public byte UseUniversalComProtocol;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
		public byte[] DummyArray;

        /// <summary>
        /// The argument is unused. It only selects this constructor, so DummyArray is allocated at
        /// its marshaled length of 3.
        /// </summary>
        public UNIVERSALCOMPROTOCOL_DATARANGE_STRUCT(bool dummy)
        {
            UseUniversalComProtocol = 0;
            DummyArray = new byte[3];
            for (int i = 0; i < DummyArray.Length; i++)
            {
                DummyArray[i] = System.Convert.ToByte('\0');
            }
        }
    };


    /// <summary>
    /// Marshals sequentially as 1 + 3 + 44 + 4 + 2 + 1 + 1 = 56 bytes. The padding places IPAddress
    /// at offset 48, a 4-byte boundary.
    /// </summary>
    public struct InternalClock_DATARANGE_STRUCT
    {
        public byte	ClockOptions;		/* Clock options function	*/
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
		public byte[] DummyArray;    
		/// <summary>
		/// A fixed 44-byte field in the marshaled layout, zero-filled by the constructor.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 44)]
		public byte[] SNTPHostName;         /* SNTP Host Name			*/
        public uint IPAddress;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
		public byte[] DummyArray2;
        public byte	Cycle;              /*周期						*/
        public byte	TimeZoneID;         /*タイムゾーンID	*/	
        public InternalClock_DATARANGE_STRUCT(bool dummy)
        {
			ClockOptions = 0;
			DummyArray = new byte[3];
			for (int i = 0; i < DummyArray.Length; i++)
			{
				DummyArray[i] = System.Convert.ToByte(0);
			}
			SNTPHostName = new byte[44];
			for (int i = 0; i < SNTPHostName.Length; i++)
			{
				SNTPHostName[i] = System.Convert.ToByte(0);
			}
            IPAddress = 0;
			DummyArray2 = new byte[2];
			for (int i = 0; i < DummyArray2.Length; i++)
			{
				DummyArray2[i] = System.Convert.ToByte(0);
			}
            Cycle = 0x04;
            TimeZoneID = 0x2D;
        }
    };


    /// <summary>
    /// Keeps three device lists: every unique read entry, the subset of those not added from
    /// scripts, and the unique write entries. Only the full read list is sized and saved.
    /// </summary>
    public class ReadTableSO
    {
        #region Private Variables
        /// <summary>
        /// Used through ReadDeviceInfo as the size sample in GetObjectSize.
        /// </summary>
        READ_DEVICE_INFO m_ReadDeviceInfo;
        List<READ_DEVICE_INFO> readDeviceContainer;
        List<READ_DEVICE_INFO> writeDeviceContainer;
        #endregion

        public ReadTableSO()
        {
            m_ReadDeviceInfo = new READ_DEVICE_INFO(false);
            readDeviceContainer = new List<READ_DEVICE_INFO>();
            writeDeviceContainer = new List<READ_DEVICE_INFO>();
            readDeviceContainerNoScript = new List<READ_DEVICE_INFO>();
        }

        #region Public Properties
        public READ_DEVICE_INFO ReadDeviceInfo
        {
            get
            {
                return m_ReadDeviceInfo;
            }
        }

        List<READ_DEVICE_INFO> readDeviceContainerNoScript;

        /// <summary>
        /// Returns the list that leaves out script-added devices, not the full read list that
        /// SaveData writes.
        /// </summary>
        public List<READ_DEVICE_INFO> ReadDeviceContainer
        {
            get
            {
                return readDeviceContainerNoScript;
            }
        }

        public List<READ_DEVICE_INFO> WriteDeviceContainer
        {
            get
            {
                return writeDeviceContainer;
            }
        }

        /// <summary>
        /// Adds a read device and, when deviceCount exceeds 1, the further addresses derived from
        /// it. Device ID 0, a null property lookup or a failed host check adds nothing. devStruct
        /// and readDeviceStruct are value copies, so setting devStruct.Bit does not reach the
        /// caller.
        /// </summary>
        public void AddDevice(DEVICE_STRUCT devStruct, READ_DEVICE_INFO readDeviceStruct, bool readOrWriteDevice, uint deviceCount, bool isCalledFromScript = false, bool ignoreIncreaseBitDevice = false)
        {
            bool isValidDevice = true;

            if (readDeviceStruct.m_byDeviceID == 0)
                isValidDevice = false;

            if (isValidDevice)
            {
                string pLCName = string.Empty;
                global::Data.Core.Document doc;
                // Looks up the property by ID and port; doc is passed on below to derive the
                // incremented addresses.
                TCE.ICore.Data.DeviceProperty devProp = NV3HelperFunctions.FindDevProperty(readDeviceStruct.m_byDeviceID, readDeviceStruct.m_byPortNo, out doc);
                
                if (doc != null)
                    pLCName = doc.PrgFile.HostPLCName;
                if (devProp != null)
                {
                    isValidDevice = devProp.IsBit ? NV3HelperFunctions.IsHostWordDevice(readDeviceStruct.m_byDeviceID) : NV3HelperFunctions.IsHostBitDevice(readDeviceStruct.m_byDeviceID);
                
                    // readOrWriteDevice false marks a read request. For a bit property, bit 16 or
                    // higher is dropped while bit 15 is kept.
                    if (isValidDevice && !readOrWriteDevice)
                    {
                        //For read devices
                        //If user has selected only read permission and bit checkbox for devices,
                        //then device should contain data from 0 to 15 only.

                        if (devProp.IsBit && readDeviceStruct.m_byBit > 15)
                            isValidDevice = false;
                    }
                    if (isValidDevice)
                    {
                        READ_DEVICE_INFO structReadDevice = new READ_DEVICE_INFO();

                        // The stored bit is normalised: 0xFF for a bit property and 0x00
                        // otherwise, whatever bit number was passed in.
                        devStruct.Bit = devProp.IsBit ? (byte)0xFF : (byte)0x00;

                        structReadDevice.m_byDeviceID = devStruct.DeviceID;
                        structReadDevice.m_byPortNo = devStruct.PortNo;
                        structReadDevice.m_uiAddress = devStruct.Address;
                        structReadDevice.m_byBit = devStruct.Bit;

                        // Entries are structs, so each AddDevice call stores its own copy, and
                        // changing m_uiAddress below does not alter entries already stored.
                        AddDevice(structReadDevice, isCalledFromScript);

                        if (deviceCount > 1)
                        {
                            // Expansion runs unless ignoreIncreaseBitDevice is set. With the flag
                            // set, only a bit property whose incoming bit exceeds 15 is expanded.
                            if (!ignoreIncreaseBitDevice || (ignoreIncreaseBitDevice && devProp.IsBit && readDeviceStruct.m_byBit > 15))
                            {
                                // The address goes to the helper in text form, and only the
                                // Address of each returned record is copied, so ID, port and
                                // normalised bit stay the same.
                                string refDeviceStruct = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(devStruct, "ALL");
                                List<DEVICE_STRUCT> incrementedStructs = NV3HelperFunctions.GetIncrementedDeviceStructs(refDeviceStruct, devStruct, (int)deviceCount, doc);
                                foreach (var item in incrementedStructs)
                                {
                                    structReadDevice.m_uiAddress = item.Address;
                                    AddDevice(structReadDevice, isCalledFromScript);
                                }
                            }
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Uses the same lookup, host check and bit normalisation as AddDevice, but without the
        /// bit-range check, the script flag or a deviceCount guard. Incremented addresses are
        /// requested for any deviceCount, and entries go to the write list.
        /// </summary>
        public void AddWriteDevice(DEVICE_STRUCT devStruct, READ_DEVICE_INFO readDeviceStruct, uint deviceCount)
        {
            bool isValidDevice = true;

            if (readDeviceStruct.m_byDeviceID == 0)
                isValidDevice = false;

            if (isValidDevice)
            {
                string pLCName = string.Empty;
                global::Data.Core.Document doc;
                TCE.ICore.Data.DeviceProperty devProp = NV3HelperFunctions.FindDevProperty(readDeviceStruct.m_byDeviceID, readDeviceStruct.m_byPortNo, out doc);

                if (doc != null)
                    pLCName = doc.PrgFile.HostPLCName;
                if (devProp != null)
                {
                    isValidDevice = devProp.IsBit ? NV3HelperFunctions.IsHostWordDevice(readDeviceStruct.m_byDeviceID) : NV3HelperFunctions.IsHostBitDevice(readDeviceStruct.m_byDeviceID);
                    
                    if (isValidDevice)
                    {
                        READ_DEVICE_INFO structReadDevice = new READ_DEVICE_INFO();

                        devStruct.Bit = devProp.IsBit ? (byte)0xFF : (byte)0x00;

                        structReadDevice.m_byDeviceID = devStruct.DeviceID;
                        structReadDevice.m_byPortNo = devStruct.PortNo;
                        structReadDevice.m_uiAddress = devStruct.Address;
                        structReadDevice.m_byBit = devStruct.Bit;
                        AddDeviceToWriteTable(structReadDevice);

                        string refDeviceStruct = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(devStruct, "ALL");
                        List<DEVICE_STRUCT> incrementedStructs = NV3HelperFunctions.GetIncrementedDeviceStructs(refDeviceStruct, devStruct, (int)deviceCount, doc);
                        foreach (var item in incrementedStructs)
                        {
                            structReadDevice.m_uiAddress = item.Address;
                            AddDeviceToWriteTable(structReadDevice);
                        }
                    }
                }
            }
        }

        void AddDeviceToWriteTable(READ_DEVICE_INFO readDevice)
        {
            // Contains compares the struct field by field, so an entry with the same ID, port,
            // bit, dummy and address is stored once.
            if (!writeDeviceContainer.Contains(readDevice))
                writeDeviceContainer.Add(readDevice);
        }

        /// <summary>
        /// The duplicate check looks only at the full read list. A new entry goes to both lists
        /// unless it comes from a script. Because of this, a device first added from a script is
        /// not placed in the no-script list by a later non-script call.
        /// </summary>
        private void AddDevice(READ_DEVICE_INFO readDevice, bool isCalledFromScript)
        {
            if (!readDeviceContainer.Contains(readDevice))
            {
                readDeviceContainer.Add(readDevice);
                if (!isCalledFromScript)
                {
                    readDeviceContainerNoScript.Add(readDevice);
                }
            }
        }
        #endregion

        #region Public Functions
        /// <summary>
        /// Marshaled size of all read entries at 8 bytes each (four bytes plus a uint), so 5
        /// entries give 40. The no-script and write lists are not counted.
        /// </summary>
        public int GetObjectSize()
        {
            return this.readDeviceContainer.Count * Marshal.SizeOf(this.ReadDeviceInfo);
        }

        public void SaveData(Stream filestream)
        {       
            BinaryWriterEx bw = new BinaryWriterEx(filestream);
            SaveData(bw);
        }

        public void SaveData(BinaryWriterEx bw)
        {			
			bw.Flush();

            // An empty read list writes nothing after the flush.
            if (readDeviceContainer.Count > 0)
            {
                // Sorts in place with CompareTo (port, then ID, then address), so both the saved
                // order and the list's later order differ from insertion order.
                readDeviceContainer.Sort();
                for (int n = 0; n < readDeviceContainer.Count; n++)
                {
                    // Each record is 8 bytes in field order: ID, port, bit and dummy, then the
                    // 4-byte address.
                    bw.WriteByte(readDeviceContainer[n].m_byDeviceID);
                    bw.WriteByte(readDeviceContainer[n].m_byPortNo);
                    bw.WriteByte(readDeviceContainer[n].m_byBit);
                    bw.WriteByte(readDeviceContainer[n].m_byDummy);
                    bw.WriteUInt(readDeviceContainer[n].m_uiAddress);
                }
            }
        }

        public void ReadData(FileStream filestream, int iDeviceCount)
        {
            BinaryReaderEx br = new BinaryReaderEx(filestream);
            READ_DEVICE_INFO sRdDeviceInfo = new READ_DEVICE_INFO(false);

            // Reads iDeviceCount records field by field in the same layout SaveData writes.
            for (int n = 0; n < iDeviceCount; n++)
            {
                sRdDeviceInfo.m_byDeviceID = br.ReadByte();
                sRdDeviceInfo.m_byPortNo = br.ReadByte();
                sRdDeviceInfo.m_byBit = br.ReadByte();
                sRdDeviceInfo.m_byDummy = br.ReadByte();
                sRdDeviceInfo.m_uiAddress = br.ReadUInt();
            }
        }

		public void ReadData(ref BinaryReaderEx l_binaryReader)
        {
            READ_DEVICE_INFO sRdDeviceInfo = new READ_DEVICE_INFO(false);

            int iFileLength = (int)l_binaryReader.BaseStream.Length;
            int iFilePtr = (int)l_binaryReader.BaseStream.Position;
            // The count is the bytes left after the current position, minus 4 trailing bytes,
            // divided by the 8-byte record size. Length 100 at position 16 gives (100 - 16 - 4) /
            // 8 = 10, and any partial remainder is dropped by integer division.
            int iNoOfDevice = (iFileLength - iFilePtr - 4)/Marshal.SizeOf(sRdDeviceInfo);

            for (int n = 0; n < iNoOfDevice; n++)
            {
                sRdDeviceInfo.m_byDeviceID = l_binaryReader.ReadByte();
                sRdDeviceInfo.m_byPortNo = l_binaryReader.ReadByte();
                sRdDeviceInfo.m_byBit = l_binaryReader.ReadByte();
                sRdDeviceInfo.m_byDummy = l_binaryReader.ReadByte();
                sRdDeviceInfo.m_uiAddress = l_binaryReader.ReadUInt();
            }
        }
        #endregion        

    };


    public struct READ_DEVICE_INFO : IComparable<READ_DEVICE_INFO>
    {
        public byte m_byDeviceID;
        public byte m_byPortNo;
        public byte m_byBit;
        public byte m_byDummy;
        public uint m_uiAddress;

        /// <summary>
        /// Unlike default(READ_DEVICE_INFO), which AddDevice uses, this constructor sets m_byBit to
        /// 0xFF.
        /// </summary>
        public READ_DEVICE_INFO(bool test)
        {
            m_byDeviceID = 0;
            m_byPortNo = 0;
            m_byBit = 0xFF;
            m_byDummy = 0;
            m_uiAddress = 0;
        }

        /// <summary>
        /// Orders by port, then device ID, then address. Bit and dummy are ignored, so entries that
        /// differ only in those compare as equal, and List.Sort does not fix their relative order.
        /// </summary>
        public int CompareTo(READ_DEVICE_INFO readDeviceInfo)
        {
            if (m_byPortNo != readDeviceInfo.m_byPortNo)
            {
                return m_byPortNo.CompareTo(readDeviceInfo.m_byPortNo);
            }
            else
            {
                if (m_byDeviceID != readDeviceInfo.m_byDeviceID)
                {
                    return m_byDeviceID.CompareTo(readDeviceInfo.m_byDeviceID);
                }
                else
                {
                    return m_uiAddress.CompareTo(readDeviceInfo.m_uiAddress);
                }
            }
        }
    }

    /// <summary>
    /// Binary form of one recipe block with 16 channels. It holds a header of four shorts, the read
    /// and write trigger devices, a 16-entry table of channel offsets relative to the block start,
    /// and then the 16 channel records.
    /// </summary>
    class RecipeBlockSO
    {
        #region Private Variables
        RECIPEBLOCK_STRUCT m_RECIPEBLOCK_STRUCT;
        DEVICE_STRUCT m_ReadTriggerDeviceStruct;
        DEVICE_STRUCT m_WriteTriggerDeviceStruct;
        List<RecipeChannelSO> m_RecipeChannelSOArray;
        List<int> m_iChannelDataPtrArr;
        RecipeBlockSO objRecipeBlockSO;
        #endregion Private Variables

        #region Constructor
        public RecipeBlockSO()
        {
            m_RECIPEBLOCK_STRUCT = new RECIPEBLOCK_STRUCT(false);
            // Capacity is 16 but the count is 0, so until CalculateBlockDataPointer fills it,
            // Write emits no offset table.
            m_iChannelDataPtrArr = new List<int>(16);
            m_RecipeChannelSOArray = new List<RecipeChannelSO>();
            m_ReadTriggerDeviceStruct = new DEVICE_STRUCT(false);
            m_WriteTriggerDeviceStruct = new DEVICE_STRUCT(false);
        }

        public RecipeBlockSO(RecipeBlockSO _RecipeBlockSO)
        {
            if (_RecipeBlockSO != null)
                objRecipeBlockSO = _RecipeBlockSO;
        }

        public RecipeBlockSO(RECIPEBLOCK_STRUCT _RecipeBlockStruct)
        {
            this.m_RECIPEBLOCK_STRUCT.m_nStorage = _RecipeBlockStruct.m_nStorage;
            this.m_RECIPEBLOCK_STRUCT.m_nUseReadTriggerDevice = _RecipeBlockStruct.m_nUseReadTriggerDevice;
            this.m_RECIPEBLOCK_STRUCT.m_nUseWriteTriggerDevice = _RecipeBlockStruct.m_nUseWriteTriggerDevice;
            this.m_RECIPEBLOCK_STRUCT.m_nEnableChannel = _RecipeBlockStruct.m_nEnableChannel;
        }

        #endregion Constructor

        #region Public Functions
        public void SetData(WindOINV3.CDC.RecipeBlockCDC recipeBlockCDC)
        {
            // 0x0000 marks host-only storage; every other access setting stores 0xFFFF, which is
            // -1 as a short.
            m_RECIPEBLOCK_STRUCT.m_nStorage = recipeBlockCDC.AccessTo == CDC.eAccessTo.HOST ? (short)0x00 : unchecked((short)0xFFFF);

            // Each case sets its flags to 0xFFFF. A flag the setting does not name keeps its
            // current value, and the default case changes neither flag.
            switch (recipeBlockCDC.TriggerSetting)
            {
                case CDC.eReadWriteProperty.E_RWP_WRITE:
                    m_RECIPEBLOCK_STRUCT.m_nUseWriteTriggerDevice = unchecked((short)0xFFFF);
                    break;
                case CDC.eReadWriteProperty.E_RWP_READ:
                    m_RECIPEBLOCK_STRUCT.m_nUseReadTriggerDevice = unchecked((short)0xFFFF);
                    break;
                case CDC.eReadWriteProperty.E_RWP_READWRITE:
                    m_RECIPEBLOCK_STRUCT.m_nUseWriteTriggerDevice = unchecked((short)0xFFFF);
                    m_RECIPEBLOCK_STRUCT.m_nUseReadTriggerDevice = unchecked((short)0xFFFF);
                    break;
                default:
                    break;
            }
            // A named trigger device is resolved into the struct by reference; an empty name gives
            // a default device with bit 0.
            if (!string.IsNullOrEmpty(recipeBlockCDC.ReadTriggerDevice))
            {
                SerializationManager.Default.GetDeviceInfo(recipeBlockCDC.ReadTriggerDevice.ToString(), ref m_ReadTriggerDeviceStruct);
            }
            else
            {
                m_ReadTriggerDeviceStruct = new DEVICE_STRUCT(true);
                m_ReadTriggerDeviceStruct.Bit = 0;
            }
            if (!string.IsNullOrEmpty(recipeBlockCDC.WriteTriggerDevice))
            {
                SerializationManager.Default.GetDeviceInfo(recipeBlockCDC.WriteTriggerDevice.ToString(), ref m_WriteTriggerDeviceStruct);
            }
            else
            {
                m_WriteTriggerDeviceStruct = new DEVICE_STRUCT(true);
                m_WriteTriggerDeviceStruct.Bit = 0;
            }

            // The channel list is replaced, so a second SetData call does not append to the old
            // channels.
            this.m_RecipeChannelSOArray = new List<RecipeChannelSO>();

            // Exactly 16 channels are built, so RecipeChannelArray must hold at least 16 entries.
            // Channel i's enable status is recorded at position i of m_nEnableChannel, which
            // GetData reads back with GetBitAtPosition.
            for (int i = 0; i < 16; i++)
            {
                bool bEnableChannelBit = (recipeBlockCDC.RecipeChannelArray[i].EnableStatus == CDC.eEnableStatus.E_ENABLE);
                Common.BitOperations.SetBitAtPosition(ref m_RECIPEBLOCK_STRUCT.m_nEnableChannel, i, bEnableChannelBit);

                RecipeChannelSO objRecipeChannelSO = new RecipeChannelSO();

                this.m_RecipeChannelSOArray.Add(objRecipeChannelSO);
                this.m_RecipeChannelSOArray[i].SetData(recipeBlockCDC.RecipeChannelArray[i], recipeBlockCDC.AccessTo);
            }
        }
        /// <summary>
        /// Lays out the block from iBlockDataPointer. The header is the marshaled block struct and
        /// both trigger devices plus the 64-byte offset table (16 × 4). Each channel offset is
        /// stored relative to the block start, and the running pointer then grows by that channel's
        /// size. A block at 1000 with a 100-byte header and channels of 20 and 30 bytes gets
        /// offsets 100, 120, 150. The return value is the absolute position just past channel 15.
        /// SetData must run first to supply the 16 channels.
        /// </summary>
        public int CalculateBlockDataPointer(int iBlockIndex, int iBlockDataPointer)
        {
            int iChannelPtrOffset = Marshal.SizeOf(m_RECIPEBLOCK_STRUCT)
                                            + Marshal.SizeOf(m_ReadTriggerDeviceStruct)
                                            + Marshal.SizeOf(m_WriteTriggerDeviceStruct);

            iChannelPtrOffset += (16 * 4);

            int iChannelDataPtr = iBlockDataPointer + iChannelPtrOffset;

            // Rebuilt on each call, so repeated layout passes do not add to old offsets.
            m_iChannelDataPtrArr = new List<int>();

            m_iChannelDataPtrArr.Clear();

            for (int i = 0; i < 16; i++)
            {
                int iTempDataptr = 0;
                m_iChannelDataPtrArr.Add(iTempDataptr);

                m_iChannelDataPtrArr[i] = iChannelDataPtr - iBlockDataPointer;
                iChannelDataPtr += m_RecipeChannelSOArray[i].GetObjectSize(i, iBlockIndex);
            }
            return iChannelDataPtr;
        }
        /// <summary>
        /// The field order must match Read: four shorts, two device records, the offset table as
        /// stored by CalculateBlockDataPointer, then 16 channels.
        /// </summary>
        public void Write(ref BinaryWriterEx bw, int iBlockIndex)
        {
            bw.WriteShort(m_RECIPEBLOCK_STRUCT.m_nStorage);
            bw.WriteShort(m_RECIPEBLOCK_STRUCT.m_nUseReadTriggerDevice);
            bw.WriteShort(m_RECIPEBLOCK_STRUCT.m_nUseWriteTriggerDevice);
            bw.WriteShort(m_RECIPEBLOCK_STRUCT.m_nEnableChannel);
            SerializationManager.Default.WriteDeviceData(bw, this.m_ReadTriggerDeviceStruct);
            SerializationManager.Default.WriteDeviceData(bw, this.m_WriteTriggerDeviceStruct);
            for (int i = 0; i < m_iChannelDataPtrArr.Count; i++)
            {
                bw.WriteUInt((uint)m_iChannelDataPtrArr[i]);
            }
            for (int i = 0; i < 16; i++)
            {
                m_RecipeChannelSOArray[i].Write(ref bw, i, iBlockIndex);
            }
        }
        public void Read(ref BinaryReaderEx br, int iBlockIndex)
        {
            this.m_RECIPEBLOCK_STRUCT.m_nStorage = br.ReadShort();
            this.m_RECIPEBLOCK_STRUCT.m_nUseReadTriggerDevice = br.ReadShort();
            this.m_RECIPEBLOCK_STRUCT.m_nUseWriteTriggerDevice = br.ReadShort();
            this.m_RECIPEBLOCK_STRUCT.m_nEnableChannel = br.ReadShort();
            // The device records come back in the order Write emitted them, read trigger before
            // write trigger.
            this.m_ReadTriggerDeviceStruct = SerializationManager.Default.ReadDeviceData(br);
            this.m_WriteTriggerDeviceStruct = SerializationManager.Default.ReadDeviceData(br);
            // The 16 offsets are read to move past the table, and the channel records follow
            // directly after it in the stream.
            List<uint> m_iChannelDataPtrArr = new List<uint>();
            
            for (int i = 0; i < 16; i++)
            {
                uint temp = 0;
                m_iChannelDataPtrArr.Add(temp);
                m_iChannelDataPtrArr[i] = br.ReadUInt();
            }
            
            // Each channel is appended and then read in index order with its channel and block
            // index.
            for (int i = 0; i < 16; i++)
            {
                RecipeChannelSO objRecipeChannelSO = new RecipeChannelSO();
                m_RecipeChannelSOArray.Add(objRecipeChannelSO);
                m_RecipeChannelSOArray[i].Read(ref br, i, iBlockIndex);
            }
        }
        public void GetData(ref CDC.RecipeBlockCDC m_pRecipeBlockCDC, int _Blockno)
        {
            int iCounter = 0;
            // 0xFFFF maps to ALL and any other stored value to HOST, the reverse of SetData's
            // encoding.
            m_pRecipeBlockCDC.AccessTo = m_RECIPEBLOCK_STRUCT.m_nStorage == unchecked((short)0xFFFF) ? CDC.eAccessTo.ALL : CDC.eAccessTo.HOST;

            // The checks run in sequence, so the last match wins. Both flags set gives READWRITE,
            // one flag gives READ or WRITE, and neither leaves TriggerSetting unchanged.
            if (unchecked((short)0xffff) == m_RECIPEBLOCK_STRUCT.m_nUseReadTriggerDevice)
            {
                m_pRecipeBlockCDC.TriggerSetting = CDC.eReadWriteProperty.E_RWP_READ;
            }
            if (unchecked((short)0xffff) == m_RECIPEBLOCK_STRUCT.m_nUseWriteTriggerDevice)
            {
                m_pRecipeBlockCDC.TriggerSetting = CDC.eReadWriteProperty.E_RWP_WRITE;
            }
            if (unchecked((short)0xffff) == m_RECIPEBLOCK_STRUCT.m_nUseWriteTriggerDevice && 
                unchecked((short)0xffff) == m_RECIPEBLOCK_STRUCT.m_nUseReadTriggerDevice)
            {
                m_pRecipeBlockCDC.TriggerSetting = CDC.eReadWriteProperty.E_RWP_READWRITE;
            }
            m_pRecipeBlockCDC.WriteTriggerDevice = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(m_WriteTriggerDeviceStruct, "ALL");
            m_pRecipeBlockCDC.ReadTriggerDevice = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(m_ReadTriggerDeviceStruct, "ALL");

            // All 16 enable states are copied back, but channel data is fetched only for enabled
            // channels.
            for (iCounter = 0; iCounter < 16; iCounter++)
            {
                CDC.RecipeChannelCDC objRecipeChannel = m_pRecipeBlockCDC.RecipeChannelArray[iCounter];
                bool bEnable = Common.BitOperations.GetBitAtPosition(m_RECIPEBLOCK_STRUCT.m_nEnableChannel, iCounter);
                m_pRecipeBlockCDC.RecipeChannelArray[iCounter].EnableStatus = bEnable == true ? CDC.eEnableStatus.E_ENABLE : CDC.eEnableStatus.E_DISABLE;           
				objRecipeChannel.ChannelIndex = iCounter;
                objRecipeChannel.BlockIndex = m_pRecipeBlockCDC.BlockIndex;

                if (objRecipeChannel.EnableStatus == CDC.eEnableStatus.E_ENABLE)
                    m_RecipeChannelSOArray[iCounter].GetData(ref objRecipeChannel);
            }
        }
        #endregion Public Functions
    };
}

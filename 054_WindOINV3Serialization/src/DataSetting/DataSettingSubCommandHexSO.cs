/*
 * Holds a hexadecimal sub-command setting: an index device and entries that pair a command data
 * index with a string of hex digits, stored as packed bytes in the file. SetData fills three
 * parallel lists (offsets, index structs, hex strings) from a DataSettingSubCommandHexCDC and
 * derives the offsets, total size and per-entry byte length. WriteData emits the header, device,
 * offset table and entries, packing each hex string two digits per byte. ReadData reads the same
 * layout back using one byte length for every entry. GetData rebuilds SubCommand objects and a
 * bracketed command string.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;
using WindOINV3.Common.HelperClasses;
using WindLDR.Globals;
using System;
using WindOINV3.CDC;
using WindOINV4.TagManager;

namespace WindOINV3.Serialization.DataSetting
{
    class DataSettingSubCommandHexSO : DataSettingBaseSO 
    {
        /// <summary>
        /// Display Type 
        /// </summary>
        private byte mbyDisplayType;

        /// <summary>
        /// Variable Data Length : 2
        /// </summary>
        private Int16 mnDataLength;

        /// <summary>
        /// StringPossible Lenght :2
        /// </summary>
        private Int16 mnStringLength;

        /// <summary>
        /// Number of Strings possible : 1
        /// </summary>
        private byte mbyNumber;

        /// <summary>
        /// Dummy for 4 byte alignment
        /// </summary>
        private byte mbyDummy;

        /// <summary>
        /// Index Device
        /// </summary>
        private DEVICE_STRUCT mIndexDevice;

        /// <summary>
        /// List of Integers to store the starting addressess
        /// </summary>
        private List<int> iArrCommandDataPointer;

        /// <summary>
        /// List of strings to store the strings
        /// </summary>
        private List<string> sArrCommandData;

        /// <summary>
        /// List of DataSettingIndexRangeStruct to store the index settings.
        /// </summary>
        private List<COMMAND_DATA_RANGE_STRUCT> stArrCommanDataRangeStruct;
             

        /// <summary>
        /// IVariableDeviceSO
        /// </summary>
        private DataSettingVariableDeviceSO objDataSettingVariableDeviceSO;

        /// <summary>
        /// CommandSettingSO to input values from CommandSettingSO
        /// </summary>
        private CommandSettingSO mCommandSettingSO;

        #region Constructor

        /// <summary>
        /// Default constructor
        /// </summary>
        public DataSettingSubCommandHexSO()
        {
            // Uses the same parameter type as the character variant but display type 1. byNumber
            // starts at 1 while the lists start empty, so SetData or ReadData must fill them
            // before WriteData or GetObjectSize.
            mbyParameterType = 1;
            mbyDisplayType = 1;
            mnDataLength = 0;
            mnStringLength = 0;
            mbyNumber = 1;
            mbyDummy = 0;
            objDataSettingVariableDeviceSO = new DataSettingVariableDeviceSO();
            iArrCommandDataPointer = new List<int>();
            sArrCommandData = new List<string>();
            stArrCommanDataRangeStruct = new List<COMMAND_DATA_RANGE_STRUCT>();
        }
        #endregion

        #region Public functions

        /// <summary>
        /// Reads information from the file to the SO
        /// </summary>
        /// <param name="br"></param>
        public override void ReadData(ref BinaryReaderEx br)
        {
            // Header fields come in the order data length, string length, count, padding byte,
            // then device. The mnStringLength read here sets how many data bytes every entry has
            // below.
            mnDataLength = br.ReadShort();
            mnStringLength = br.ReadShort();
            mbyNumber = br.ReadByte();
            mbyDummy = br.ReadByte();
            mIndexDevice = SerializationManager.Default.ReadDeviceData(br);
                       
            // Clearing lets the same object be read again without keeping earlier entries.
            this.iArrCommandDataPointer.Clear();
            for (int i = 0; i < mbyNumber; i++)
            {
                int pointer = br.ReadInt32();
                iArrCommandDataPointer.Add(pointer);
            }

            this.stArrCommanDataRangeStruct.Clear();
            this.sArrCommandData.Clear();
            string str = string.Empty;
            for (int i = 0; i < mbyNumber; i++)
            {
                // ReadCommanddata fills the struct's dummy array, so that array must exist after
                // this constructor.
                COMMAND_DATA_RANGE_STRUCT dataSettingIndexRangeStruct = new COMMAND_DATA_RANGE_STRUCT(false);
                ReadCommanddata(br, ref dataSettingIndexRangeStruct);
                str = string.Empty;

                List<byte> l_ByteStringList = new List<byte>();

                // Every entry is read with the same length from the header, which SetData takes
                // from the first entry only.
                for (int j = 0; j < mnStringLength; j++)
                {
                    l_ByteStringList.Add(br.ReadByte());
                }
                
                // After the data bytes, the reader skips up to the aligned length from
                // Helper.Get4nAlignedTextLength, so the stream lands on the next entry header.
                var l_nPaddingApplied = WindOINV3.CDC.Helper.Get4nAlignedTextLength(mnStringLength);
                var l_nPaddedBytes = l_nPaddingApplied - mnStringLength;
                
                for (int j = 0; j < l_nPaddedBytes; j++)
                {
                    br.ReadByte();
                }

                GetHexData(l_ByteStringList, ref str);
                // NUL characters in the converted text become spaces, and spaces are trimmed from
                // both ends.
                str = str.Replace('\0', ' ').Trim();
                sArrCommandData.Add(str);
                this.stArrCommanDataRangeStruct.Add(dataSettingIndexRangeStruct);
            }
        }

        /// <summary>
        /// Reading Command Data
        /// </summary>
        /// <param name="a_binaryReader"></param>
        /// <param name="a_CommanDataRangeStruct"></param>
        private void ReadCommanddata( BinaryReaderEx a_binaryReader, ref COMMAND_DATA_RANGE_STRUCT a_CommanDataRangeStruct)
        {
            a_CommanDataRangeStruct.m_nCommandDataIndex = a_binaryReader.ReadShort();
            a_CommanDataRangeStruct.m_byArrCommandDummy[0] = a_binaryReader.ReadByte();
            a_CommanDataRangeStruct.m_byArrCommandDummy[1] = a_binaryReader.ReadByte();
        }

        /// <summary>
        /// Writes the information from SO to file
        /// </summary>
        /// <param name="bw"></param>
        public override void WriteData(ref BinaryWriterEx bw)
        {
            // Writes the base fields, display type, data length, string length, count, padding
            // byte and device. Then come byNumber four-byte offsets and byNumber entries, each a
            // 4-byte header followed by packed hex bytes.
            mCommandSettingSO = new CommandSettingSO ();            
            base.WriteData(ref bw);
            bw.WriteByte(this.mbyDisplayType);
            bw.WriteShort(this.mnDataLength);
            bw.WriteShort(this.mnStringLength);
            bw.WriteByte(this.mbyNumber);
            bw.WriteByte(this.mbyDummy);
            SerializationManager.Default.WriteDeviceData(bw, mIndexDevice);

            // All three lists must hold at least byNumber items.
            for (int i = 0; i < mbyNumber; i++)
            {
                bw.WriteInt(iArrCommandDataPointer[i]);
            }

            for (int i = 0; i < mbyNumber; i++)
            {
                WriteCommanddata(bw, stArrCommanDataRangeStruct[i]);
                WriteHexStringData(bw, sArrCommandData[i]);
            }
        }

        /// <summary>
        /// Writing command data
        /// </summary>
        /// <param name="a_BinaryWriterEx"></param>
        /// <param name="a_CommanDataRangeStruct"></param>
        private void WriteCommanddata( BinaryWriterEx a_BinaryWriterEx, COMMAND_DATA_RANGE_STRUCT a_CommanDataRangeStruct)
        {
            a_BinaryWriterEx.WriteShort(a_CommanDataRangeStruct.m_nCommandDataIndex);
            a_BinaryWriterEx.WriteByte(a_CommanDataRangeStruct.m_byArrCommandDummy[0]);
            a_BinaryWriterEx.WriteByte(a_CommanDataRangeStruct.m_byArrCommandDummy[1]);
        }

        /// <summary>
        /// Writing Hex strings
        /// </summary>
        /// <param name="a_BinaryWriterEx"></param>
        /// <param name="a_sDisplayData"></param>
        private void WriteHexStringData( BinaryWriterEx a_BinaryWriterEx, string a_sDisplayData)
        {
            // Packs hex digits two per byte. An odd-length string gets a leading 0 so its last
            // digit is kept. For example, "ABC" becomes "0ABC", giving bytes 0x0A and 0xBC.
            string str = a_sDisplayData;
            if (str.Length % 2 == 1)
            {
                str = '0' + str;
            }

            int l_Count = (str.Length) / 2;
            // Pads to the next multiple of four with at least one trailing zero byte. For 2 data
            // bytes dummy is 1 and 4 bytes are written. For 4 data bytes dummy is 3 and 8 bytes
            // are written.
            int l_nDummy = 3 - l_Count % 4;
            int byte_Count = l_Count + l_nDummy + 1; // 1 is for storing a blank space

            byte[] sArr = new byte[byte_Count];

            // Every byte, padding included, starts as zero, and the data bytes then overwrite the
            // front.
            for (int i = 0; i < byte_Count; i++)
            {
                sArr[i] = (i == byte_Count - 1) ? (byte)'\0' : (byte)'\0';             
            }

            byte Sample;

            for (int i = 0; i < l_Count; i++)
            {
                // Each character pair is parsed as a hex number. Any character outside 0-9, A-F or
                // a-f makes int.Parse throw FormatException before any byte of this entry's data
                // is written.
                int val = int.Parse(new string(new char[] { str.ToCharArray().GetValue(i * 2).ToString()[0], str.ToCharArray().GetValue(i * 2 + 1).ToString()[0] }), System.Globalization.NumberStyles.HexNumber);
                sArr[i] = Convert.ToByte(val);
            }           

            // All byte_Count bytes are written, so the file holds the same padded length that
            // GetObjectSize and SetData compute.
            for (int i = 0; i < byte_Count; i++)
            {
                Sample = sArr[i];
                a_BinaryWriterEx.Write(Sample);
            }

            Array.Clear(sArr, 0, sArr.Length);
        }

        /// <summary>
        /// Returns the size of the command object in file
        /// </summary>
        /// <returns></returns>
        public override int GetObjectSize()
        {
            // The base size comes from a fresh DataSettingBaseSO, and the pointer table adds four
            // bytes per stored offset.
            DataSettingBaseSO l_pDataSettingBaseSO = new DataSettingBaseSO();
            int l_nPointerSize = this.iArrCommandDataPointer.Count * 4;

            for (int i = 0; i < this.mbyNumber; i++)
            {
                // Each entry mirrors WriteHexStringData: a 4-byte header plus packed bytes padded
                // with at least one zero. For "ABC", l_Count is 2 and dummy is 1, so the entry
                // takes 4+2+1+1=8 bytes. There is no try block, so a list shorter than mbyNumber
                // throws out of this method.
                string str = sArrCommandData[i];
                if (str.Length % 2 == 1)
                {
                    str = '0' + str;
                }

                int l_Count = (str.Length) / 2;
                int l_nDummy = 3 - l_Count % 4;
                l_nPointerSize = l_nPointerSize + (Int16)Marshal.SizeOf(this.stArrCommanDataRangeStruct[i].m_nCommandDataIndex)
                                                + (byte)Marshal.SizeOf(this.stArrCommanDataRangeStruct[i].m_byArrCommandDummy[0])
                                                + (byte)Marshal.SizeOf(this.stArrCommanDataRangeStruct[i].m_byArrCommandDummy[1])
                                                + l_Count + l_nDummy + (byte)Marshal.SizeOf((byte)0); // 1 is for storing a blank space                
            }
            
            // Adds 1+2+2+1+1 bytes for the scalar header fields, plus the device struct's
            // marshalled size narrowed to a byte.
            return l_pDataSettingBaseSO.GetObjectSize()
                                     + (byte)Marshal.SizeOf(this.mbyDisplayType)
                                     + (Int16)Marshal.SizeOf(this.mnDataLength)
                                     + (Int16)Marshal.SizeOf(this.mnStringLength)
                                     + (byte)Marshal.SizeOf(this.mbyNumber)
                                     + (byte)Marshal.SizeOf(this.mbyDummy)
                                     + (byte)Marshal.SizeOf(this.mIndexDevice)
                                     + l_nPointerSize;
        }





        #region IDataSettingCDCSerialization Members
        /// <summary>
        /// GetData
        /// </summary>
        /// <param name="a_DataSettingBaseCDC"></param>
        public override void GetData(WindOINV3.CDC.eCommandType a_eCommandType, ref WindOINV3.CDC.DataSettingBaseCDC a_DataSettingBaseCDC)
        {
            // The cast throws InvalidCastException for any other CDC type.
            WindOINV3.CDC.DataSettingSubCommandHexCDC l_DataSettingSubCommandHexCDC = (WindOINV3.CDC.DataSettingSubCommandHexCDC)a_DataSettingBaseCDC;

            l_DataSettingSubCommandHexCDC.DataSettingType = WindOINV3.CDC.eDataSettingType.E_DATA_SETTING_TYPE_SUB_CMD_HEX;
            l_DataSettingSubCommandHexCDC.NoOfCommands = (Int16)mbyNumber;
            l_DataSettingSubCommandHexCDC.strIndexDeviceName = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(mIndexDevice, "ALL");
            // Cleared first so that repeated calls do not stack up entries.
            l_DataSettingSubCommandHexCDC.SubCommandsArray.Clear();
            for (int i = 0; i < mbyNumber; i++)
            {
                WindOINV3.CDC.SubCommand subCommand = new WindOINV3.CDC.SubCommand();
                subCommand.Index = (UInt64)stArrCommanDataRangeStruct[i].m_nCommandDataIndex;
                subCommand.Data = sArrCommandData[i];
                l_DataSettingSubCommandHexCDC.SubCommandsArray.Add(subCommand);
            }            
            // FormatCommand needs SubCommandsArray and strIndexDeviceName already set, so it runs
            // last.
            FormatCommand(l_DataSettingSubCommandHexCDC);
        }

        public void FormatCommand(WindOINV3.CDC.DataSettingSubCommandHexCDC dataSettingSubCommandHexCDC)
        {
            string l_sCommand = string.Empty;
            // Builds "index:'data' " for each command, each with a trailing space, and wraps the
            // result around the display device address. Example: entries (1, "0A") and (2, "FF")
            // give <<1:'0A' 2:'FF' [device]>>. SubCommandsArray must hold at least NoOfCommands
            // items.
            for (int i = 0; i < dataSettingSubCommandHexCDC.NoOfCommands; i++)
            {
                l_sCommand += string.Format("{0}:'{1}' ", dataSettingSubCommandHexCDC.SubCommandsArray[i].Index, dataSettingSubCommandHexCDC.SubCommandsArray[i].Data);
            }
            dataSettingSubCommandHexCDC.Command = string.Format("<<{0}[{1}]>>", l_sCommand, NV3HelperFunctions.GetDisplayDeviceAddressByCDCValues(dataSettingSubCommandHexCDC.strIndexDeviceName, true));
        }


        /// <summary>
        /// SetData
        /// </summary>
        /// <param name="a_eCommandType"></param>
        /// <param name="a_DataSettingBaseCDC"></param>
        public override void SetData(WindOINV3.CDC.eCommandType a_eCommandType, WindOINV3.CDC.DataSettingBaseCDC a_DataSettingBaseCDC)
        {
            // The empty catch swallows any failure and keeps whatever fields were set before it.
            // An example is an empty command list reaching sArrCommandData[0], which leaves
            // mnStringLength unchanged.
            try
            {
                WindOINV3.CDC.DataSettingSubCommandHexCDC l_DataSettingSubCommandHexCDC = (WindOINV3.CDC.DataSettingSubCommandHexCDC)a_DataSettingBaseCDC;
                // mbyNumber keeps only the low byte of NoOfCommands while the loop adds one entry
                // per command, so the count must stay within 0 to 255 for the header and lists to
                // agree.
                mbyNumber = (byte)l_DataSettingSubCommandHexCDC.NoOfCommands;
                SerializationManager.Default.GetDeviceInfo(l_DataSettingSubCommandHexCDC.strIndexDeviceName, ref mIndexDevice);                
                int l_nPointer = 0;

                for (int i = 0; i < l_DataSettingSubCommandHexCDC.NoOfCommands; i++)
                {
                    // Each command appends one struct, one string and one offset at the same
                    // position, keeping the lists parallel. The lists are expected to be empty
                    // when this starts.
                    COMMAND_DATA_RANGE_STRUCT l_dataSettingIndexRangeStruct = new COMMAND_DATA_RANGE_STRUCT();
                    l_dataSettingIndexRangeStruct.m_nCommandDataIndex = (short)l_DataSettingSubCommandHexCDC.SubCommandsArray[i].Index;
                    sArrCommandData.Add(l_DataSettingSubCommandHexCDC.SubCommandsArray[i].Data);
                    l_dataSettingIndexRangeStruct.m_byArrCommandDummy = new byte[2];
                    this.stArrCommanDataRangeStruct.Add(l_dataSettingIndexRangeStruct);

                    // The running offset adds the padded size of the previous entry, so entry 0
                    // sits at 0.
                    if (i > 0)
                    {
                        // Calculate pointer here
                        string str = sArrCommandData[i - 1];
                        // The previous entry's padded size is computed as in WriteHexStringData:
                        // "ABC" packs to 2 bytes plus 1 dummy plus 1 zero, so l_nPointer grows by
                        // 4.
                        if (str.Length % 2 == 1)
                        {
                            str = '0' + str;
                        }
                        int l_Count = (str.Length) / 2;
                        int l_nDummy = 3 - l_Count % 4;

                        l_nPointer = l_nPointer + l_Count + l_nDummy + Marshal.SizeOf((byte)0);
                    }

                    // The offset is i four-byte headers plus the padded data of earlier entries.
                    // With "ABC" as the first entry, entry 1 sits at 1*4+4=8.
                    int l_nPointerToBeSet = (i * (Marshal.SizeOf(l_dataSettingIndexRangeStruct.m_nCommandDataIndex) + Marshal.SizeOf(l_dataSettingIndexRangeStruct.m_byArrCommandDummy[0]) + Marshal.SizeOf(l_dataSettingIndexRangeStruct.m_byArrCommandDummy[1]))) + l_nPointer;
                    iArrCommandDataPointer.Add(l_nPointerToBeSet);
                }

                // Runs after the loop so GetObjectSize sees all entries. The total is narrowed to
                // Int16.
                mnDataLength = (Int16)(GetObjectSize());              
                string l_sString = string.Empty;
                // Only the first entry sets the packed byte length that ReadData later uses for
                // every entry. For example, "ABC" gives 2.
                l_sString = sArrCommandData[0].ToString();
                if (l_sString.Length % 2 != 0)
                {
                    l_sString = "0" + l_sString;
                }
                mnStringLength = (Int16)(l_sString.Length / 2);
            }
            catch { }
        }

        /// <summary>
        /// GetCommandDataSize
        /// </summary>
        /// <returns></returns>
        public override Int16 GetCommandDataSize()
        {
            // An empty list gives 0 instead of throwing; the size counts packed bytes, for example
            // "ABC" gives 2.
            if (sArrCommandData.Count == 0)
            {
                return 0;
            }
            string strTemp = sArrCommandData[0].ToString();
            if (strTemp.Length % 2 != 0)
            {
                strTemp = "0" + strTemp;
            }
            return (Int16)(strTemp.Length / 2);
        }
        #endregion       
              
        #endregion
    }
}

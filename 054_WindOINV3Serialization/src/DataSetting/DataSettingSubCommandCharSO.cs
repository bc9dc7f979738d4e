/*
 * Holds a character sub-command setting: an index device plus entries that each pair a command
 * data index with a text string. The entries live in three parallel lists (offsets, index structs,
 * strings) whose length is given by byNumber. SetData fills the lists from a
 * DataSettingSubCommandCharCDC, computes each entry's offset, then the total size and the first
 * string's length. WriteData writes a header, the device, an offset table, then each entry's index
 * struct and string. ReadData reads that layout back, and GetData turns the lists into SubCommand
 * objects and a formatted command string.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using WindOINV3.Common.HelperClasses;
using WindLDR.Globals;
using WindOINV3.CDC ;
using WindOINV4.TagManager;


namespace WindOINV3.Serialization.DataSetting
{
    class DataSettingSubCommandCharSO : DataSettingBaseSO 
    {
          
        /// <summary>
        /// Display Type
        /// </summary>
        private byte byDisplayType;

        /// <summary>
        /// Variable Data Length : 2
        /// </summary>
        private Int16 nDataLength;

        /// <summary>
        /// StringPossible Lenght :2
        /// </summary>
        private Int16 nStringLength;

        /// <summary>
        /// Number of Strings possible : 1
        /// </summary>
        private byte byNumber;

        /// <summary>
        /// Dummy for 4 byte alignment
        /// </summary>
        private byte byDummy;

        /// <summary>
        /// IndexDevice
        /// </summary>
        private DEVICE_STRUCT mIndexDevice;

        /// <summary>
        /// List of Integers to store the starting addressess
        /// </summary>
        private List<int> miArrCommandDataPointer;

        /// <summary>
        /// List of strings to store the strings
        /// </summary>
        private List<string> msArrCommandData;

        /// <summary>
        /// List of DataSettingIndexRangeStruct to store the index settings.
        /// </summary>
        private List<COMMAND_DATA_RANGE_STRUCT> mArrCommanDataRangeStruct;
       
      
        /// <summary>
        /// IVariableDeviceSO
        /// </summary>
        private DataSettingVariableDeviceSO DataSettingVariableDeviceSO;

        /// <summary>
        /// To input from CommandSettingSO
        /// </summary>
        private CommandSettingSO mCommandSettingSO;

        #region Constructor

        /// <summary>
        /// Default Constructor
        /// </summary>
        public DataSettingSubCommandCharSO()
        {
            // The display type is 0 here, where the hex variant uses 1. byNumber starts at 1 while
            // the lists start empty, so SetData or ReadData must fill them before WriteData or
            // GetObjectSize index into them.
            mbyParameterType = 1;
            byDisplayType = 0;
            nDataLength = 0;
            nStringLength = 0;
            byNumber = 1;
            byDummy = 0;
            DataSettingVariableDeviceSO = new DataSettingVariableDeviceSO();
            miArrCommandDataPointer = new List<int>();
            msArrCommandData = new List<string>();
            mArrCommanDataRangeStruct = new List<COMMAND_DATA_RANGE_STRUCT>();
        }
        #endregion

        #region Public functions

        /// <summary>
        /// Reads the information from the file to the SO
        /// </summary>
        /// <param name="br"></param>
        public override void ReadData(ref BinaryReaderEx  br)
        {
            // Reads data length, string length, entry count and padding byte, then the index
            // device through SerializationManager. The count read here drives both loops below.
            this.nDataLength = br.ReadShort();
            this.nStringLength = br.ReadShort();
            this.byNumber = br.ReadByte();
            this.byDummy = br.ReadByte();
            this.mIndexDevice = SerializationManager.Default.ReadDeviceData(br);
            // Clearing first keeps a reused object from mixing earlier entries with the ones being
            // read.
            this.miArrCommandDataPointer.Clear();
            // The whole offset table comes before any entry, so all byNumber pointers are read
            // before the first entry.
            for (int i = 0; i < byNumber; i++)
            {
                int pointer = br.ReadInt32();
                miArrCommandDataPointer.Add(pointer);
            }

            this.mArrCommanDataRangeStruct.Clear();
            this.msArrCommandData.Clear();
            string str = string.Empty;

            for (int i = 0; i < byNumber; i++)
            {
                // ReadCommanddata writes into the struct's dummy array, so that array must already
                // exist after this constructor.
                COMMAND_DATA_RANGE_STRUCT dataSettingIndexRangeStruct = new COMMAND_DATA_RANGE_STRUCT(false);
                ReadCommanddata(br, ref dataSettingIndexRangeStruct);
                // The text is read with BinaryReaderEx.ReadString, which has to consume exactly
                // what WriteString wrote for the next entry to line up.
                str = br.ReadString();
                msArrCommandData.Add(str);
                this.mArrCommanDataRangeStruct.Add(dataSettingIndexRangeStruct);
            }
        }

        /// <summary>
        /// Reading Command Data
        /// </summary>
        /// <param name="a_binaryReader"></param>
        /// <param name="a_CommanDataRangeStruct"></param>
        private void ReadCommanddata( BinaryReaderEx  a_binaryReader, ref COMMAND_DATA_RANGE_STRUCT a_CommanDataRangeStruct)
        {
            // One entry header is four bytes: a 16-bit index, then two padding bytes. The ref
            // parameter lets these fields be set on the caller's struct.
            a_CommanDataRangeStruct.m_nCommandDataIndex = a_binaryReader.ReadShort();
            a_CommanDataRangeStruct.m_byArrCommandDummy[0] = a_binaryReader.ReadByte();
            a_CommanDataRangeStruct.m_byArrCommandDummy[1] = a_binaryReader.ReadByte();
        }

        /// <summary>
        /// Writes the Information from SO to file
        /// </summary>
        /// <param name="bw"></param>
        public override void WriteData(ref BinaryWriterEx  bw)
        {
            // Writes the base fields, display type, data length, string length, count, padding
            // byte and device. Then come byNumber four-byte offsets and byNumber entries, so all
            // three lists must hold at least byNumber items.
            mCommandSettingSO = new CommandSettingSO();          
            base.WriteData(ref bw);
            bw.WriteByte(this.byDisplayType);
            bw.WriteShort(this.nDataLength);
            bw.WriteShort(this.nStringLength);
            bw.WriteByte(this.byNumber);
            bw.WriteByte(this.byDummy);
            SerializationManager.Default.WriteDeviceData(bw, mIndexDevice);
           
            // The offsets are written together as a table ahead of the entries they point to.
            for (int i = 0; i < byNumber; i++)
            {
                bw.WriteInt(miArrCommandDataPointer[i]);
            }

            for (int i = 0; i < byNumber; i++)
            {
                WriteCommanddata(bw, mArrCommanDataRangeStruct[i]);
                bw.WriteString(msArrCommandData[i] );
            }
        }

        /// <summary>
        /// Writing command data
        /// </summary>
        /// <param name="a_BinaryWriterEx"></param>
        /// <param name="a_CommanDataRangeStruct"></param>
        private void WriteCommanddata( BinaryWriterEx a_BinaryWriterEx, COMMAND_DATA_RANGE_STRUCT a_CommanDataRangeStruct)
        {
            // Must mirror ReadCommanddata: the index first, then the two padding bytes.
            a_BinaryWriterEx.WriteShort(a_CommanDataRangeStruct.m_nCommandDataIndex);
            a_BinaryWriterEx.WriteByte(a_CommanDataRangeStruct.m_byArrCommandDummy[0]);
            a_BinaryWriterEx.WriteByte(a_CommanDataRangeStruct.m_byArrCommandDummy[1]);
        }
 
        /// <summary>
        /// Returns the size of the command object in file
        /// </summary>
        /// <returns></returns>
        public override int GetObjectSize()
        {
            // The base part is measured on a fresh DataSettingBaseSO, not on this instance.
            DataSettingBaseSO l_pDataSettingBaseSO = new DataSettingBaseSO();
            // Four bytes per stored offset, counted from the offset list rather than from
            // byNumber.
            int l_nPointerSize = this.miArrCommandDataPointer.Count * 4;
            // Any exception in the loop, such as a list shorter than byNumber, is swallowed, and
            // the entries summed so far are kept.
            try
            {
                for (int i = 0; i < this.byNumber; i++)
                {
                    // Each entry costs its 4-byte header plus its text padded to the next multiple
                    // of four, with at least one spare byte. With 5 text bytes, dummy is 3-1=2 and
                    // the entry takes 4+5+2+1=12. With 4 bytes, dummy is 3 and it takes 12. With 3
                    // bytes it takes 4+3+0+1=8.
                    int l_nValueByteCount = WindOINV3.CDC.Helper.GetByteCount(this.msArrCommandData[i]);
                    int dummy = 3 - (l_nValueByteCount) % 4;
                    l_nPointerSize = l_nPointerSize + (Int16)Marshal.SizeOf(this.mArrCommanDataRangeStruct[i].m_nCommandDataIndex)
                                                    + (byte)Marshal.SizeOf(this.mArrCommanDataRangeStruct[i].m_byArrCommandDummy[0])
                                                    + (byte)Marshal.SizeOf(this.mArrCommanDataRangeStruct[i].m_byArrCommandDummy[1])
                                                    + l_nValueByteCount + dummy + (byte)Marshal.SizeOf((byte)0);
                }
            }
            catch
            {

            }

            // Adds 1+2+2+1+1 bytes for the five scalar header fields, the device struct's
            // marshalled size narrowed to a byte, and the pointer-plus-entry total.
            return l_pDataSettingBaseSO.GetObjectSize()
                                       + (byte)Marshal.SizeOf(this.byDisplayType)
                                       + (Int16)Marshal.SizeOf(this.nDataLength)
                                       + (Int16)Marshal.SizeOf(this.nStringLength)
                                       + (byte)Marshal.SizeOf(this.byNumber)
                                       + (byte)Marshal.SizeOf(this.byDummy)
                                       + (byte)Marshal.SizeOf(this.mIndexDevice)
                                       + l_nPointerSize;
        }


        #region IDataSettingCDCSerialization Members
        
        public override void GetData(WindOINV3.CDC.eCommandType commandType, ref WindOINV3.CDC.DataSettingBaseCDC dataSettingBaseCDC)
        {
            // The cast throws InvalidCastException if a different CDC type is passed in.
            WindOINV3.CDC.DataSettingSubCommandCharCDC l_pDataSettingSubCommandCharCDC = (WindOINV3.CDC.DataSettingSubCommandCharCDC)dataSettingBaseCDC;
            l_pDataSettingSubCommandCharCDC.DataSettingType = WindOINV3.CDC.eDataSettingType.E_DATA_SETTING_TYPE_SUB_CMD_CHAR;
            l_pDataSettingSubCommandCharCDC.NoOfCommands = (Int16)byNumber;
            l_pDataSettingSubCommandCharCDC.strIndexDeviceName = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(mIndexDevice, "ALL");
            // Clearing keeps repeated GetData calls from appending duplicate sub-commands.
            l_pDataSettingSubCommandCharCDC.SubCommandsArray.Clear();
            for (int i = 0; i < byNumber; i++)
            {
                WindOINV3.CDC.SubCommand subCommand = new WindOINV3.CDC.SubCommand();
                // Entries are copied in stored order, pairing each index with the string at the
                // same position.
                subCommand.Index = (UInt64)mArrCommanDataRangeStruct[i].m_nCommandDataIndex;
                subCommand.Data = msArrCommandData[i];
                l_pDataSettingSubCommandCharCDC.SubCommandsArray.Add(subCommand);
            }

            // The helper builds the text from the filled CDC and the display form of the device
            // address, so SubCommandsArray and strIndexDeviceName must be set first.
            l_pDataSettingSubCommandCharCDC.Command = WindOINV3.CDC.Helper.GetFormatCommandForSubCommandCharCDC(l_pDataSettingSubCommandCharCDC, NV3HelperFunctions.GetDisplayDeviceAddressByCDCValues(l_pDataSettingSubCommandCharCDC.strIndexDeviceName, true));
        }

        /// <summary>
        /// SetData 
        /// </summary>
        /// <param name="a_eCommandType"></param>
        /// <param name="a_DataSettingBaseCDC"></param>
        public override void SetData(WindOINV3.CDC.eCommandType a_eCommandType, CDC.DataSettingBaseCDC a_DataSettingBaseCDC)
        {
            WindOINV3.CDC.DataSettingSubCommandCharCDC l_DataSettingSubCommandCharCDC = (WindOINV3.CDC.DataSettingSubCommandCharCDC)a_DataSettingBaseCDC;
            // byNumber keeps only the low byte of NoOfCommands, while the loop below adds one
            // entry per command. The count must stay within 0 to 255 for the header and the lists
            // to agree.
            byNumber = (byte)l_DataSettingSubCommandCharCDC.NoOfCommands;
            // Resolves the device name into mIndexDevice through SerializationManager.
            SerializationManager.Default.GetDeviceInfo(l_DataSettingSubCommandCharCDC.strIndexDeviceName, ref mIndexDevice);           
            int l_nPointer = 0;

            for (int i = 0; i < l_DataSettingSubCommandCharCDC.NoOfCommands; i++)
            {
                // Each command appends one index struct, one string and one offset at the same
                // position, keeping the three lists parallel. The lists are expected to be empty
                // when this starts.
                COMMAND_DATA_RANGE_STRUCT l_dataSettingIndexRangeStruct = new COMMAND_DATA_RANGE_STRUCT();
                l_dataSettingIndexRangeStruct.m_nCommandDataIndex = (short)l_DataSettingSubCommandCharCDC.SubCommandsArray[i].Index;
                msArrCommandData.Add(l_DataSettingSubCommandCharCDC.SubCommandsArray[i].Data);
                l_dataSettingIndexRangeStruct.m_byArrCommandDummy = new byte[2];
                this.mArrCommanDataRangeStruct.Add(l_dataSettingIndexRangeStruct);

                // The offset for entry i adds the padded length of entry i-1.
                // Entry 0 always starts at 0.
                if (i > 0)
                {
                    // Calculate pointer here
                    int l_nLengthOfString = WindOINV3.CDC.Helper.GetByteCount(msArrCommandData[i - 1]);
                    int dummy = 3 - (l_nLengthOfString) % 4;
                    l_nPointer = l_nPointer + l_nLengthOfString + dummy + Marshal.SizeOf((byte)0);                    
                }

                // The offset is i four-byte headers plus the padded text of all earlier entries.
                // Example with texts of 2 and 5 bytes: entry 0 is at 0. For entry 1, l_nPointer is
                // 2+1+1=4, so its offset is 1*4+4=8, just after entry 0's header and its 4 padded
                // text bytes.
                int l_nPointerToBeSet = (i * (Marshal.SizeOf(l_dataSettingIndexRangeStruct.m_nCommandDataIndex) + Marshal.SizeOf(l_dataSettingIndexRangeStruct.m_byArrCommandDummy[0]) + Marshal.SizeOf(l_dataSettingIndexRangeStruct.m_byArrCommandDummy[1]))) + l_nPointer;
                miArrCommandDataPointer.Add(l_nPointerToBeSet);
            }

            // This must follow the loop, since GetObjectSize sums the lists just filled. The int
            // total is narrowed to Int16.
            nDataLength = (Int16)(GetObjectSize());           
            string l_sString = string.Empty;
            // The string length is taken from the first entry only; with no commands it is empty.
            l_sString = msArrCommandData.Count > 0 ? msArrCommandData[0].ToString() : string.Empty;
            nStringLength = (Int16)WindOINV3.CDC.Helper.GetByteCount(l_sString);
        }
                
        /// <summary>
        /// GetCommandDataSize
        /// </summary>
        /// <returns>returns the command data size</returns>
        public override short GetCommandDataSize()
        {
            // Only the first entry's byte count is returned, or 0 with no entries. Later entries
            // never change the result.
            Int16 l_nCommandDataSize = 0;
            if (msArrCommandData.Count > 0)
            {
                l_nCommandDataSize = (Int16)WindOINV3.CDC.Helper.GetByteCount(msArrCommandData[0]);
            }

            return l_nCommandDataSize;
        }
        #endregion
              
        #endregion
    }
}

/*
 * Carries a sub-command setting whose command data are raw bytes. The data consist of a header, an
 * index device, byNumber 32-bit pointers, and byNumber entries that each hold a short index, two
 * reserved bytes and a byte block. ReadData rebuilds the three parallel lists, WriteData writes
 * the header, device, pointer table and entries back in the same order, and GetObjectSize totals
 * the same pieces. Every entry is read with the same length, mnStringLength plus padding, and that
 * padding stays in the entry's list so it is written back and counted.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;
using WindLDR.Globals;
using WindOINV3.CDC;
using WindOINV3.Common.HelperClasses;
using WindOINV3.Global;
using WindOINV4.VersionUpBase.Core;
using WindOINV4.VersionUpBase.Structures;

namespace WindOINV4.VersionUpBase.DataSetting
{
    public class DataSettingSubCommandHexSOBase : DataSettingBaseSOBase
    {
        private byte mbyDisplayType;
        private short mnDataLength;
        private short mnStringLength;

        private byte mbyNumber;
        private byte mbyDummy;
        private DEVICE_STRUCT mIndexDevice;

        /// <summary>
        /// These are parallel lists: index i in iArrCommandDataPointer, sArrCommandData and
        /// stArrCommandDataRangeStruct belongs to entry i, and each list must hold at least
        /// mbyNumber items for WriteData and GetObjectSize.
        /// </summary>
        private List<int> iArrCommandDataPointer;
        private List<List<byte>> sArrCommandData;
        private List<COMMAND_DATA_RANGE_STRUCT> stArrCommandDataRangeStruct;

        public DataSettingSubCommandHexSOBase()
        {
            #region MEMBER_VARIABLE

            mbyParameterType = 1;

            mbyDisplayType = 1;
            mnDataLength = 0;
            mnStringLength = 0;

            mbyNumber = 1;
            mbyDummy = 0;

            iArrCommandDataPointer = new List<int>();
            sArrCommandData = new List<List<byte>>();
            stArrCommandDataRangeStruct = new List<COMMAND_DATA_RANGE_STRUCT>();

            #endregion MEMBER_VARIABLE
        }
        public override void ReadData(ref BinaryReaderEx br)
        {
            this.mnDataLength = br.ReadShort();
            this.mnStringLength = br.ReadShort();
            this.mbyNumber = br.ReadByte();
            this.mbyDummy = br.ReadByte();

            // The device record sits between the header and the pointer table, so it must be read
            // here for the later reads to line up.
            this.mIndexDevice = SerializationManagerBase.Default.ReadDeviceData(br, true);
            this.iArrCommandDataPointer.Clear();

            // The pointer table is one block ahead of all entries, which is why pointers and
            // entries are read in two separate loops.
            for (int i = 0; i < this.mbyNumber; i++)
            {
                var int32 = br.ReadInt32();
                this.iArrCommandDataPointer.Add(int32);
            }
            this.stArrCommandDataRangeStruct.Clear();
            this.sArrCommandData.Clear();

            // sArrCommandData is cleared here too, so each read starts from an empty list.
            for (int i = 0; i < this.mbyNumber; i++)
            {
                COMMAND_DATA_RANGE_STRUCT stCmdDataRange = new COMMAND_DATA_RANGE_STRUCT(false);
                ReadCommandData(br, ref stCmdDataRange);

                List<byte> cmdData = new List<byte>();
                // Each entry reads mnStringLength bytes, because the header holds one length
                // shared by all entries; a zero or negative value reads none.
                for (int j = 0; j < this.mnStringLength; j++)
                {
                    cmdData.Add(br.ReadByte());
                }
                // The padding is the amount by which Helper.Get4nAlignedTextLength(mnStringLength)
                // exceeds mnStringLength. It is read into the same list so that WriteData and
                // GetObjectSize treat data and padding as one block.
                var paddingLength = Helper.Get4nAlignedTextLength(this.mnStringLength) - this.mnStringLength;
                for (int j = 0; j < paddingLength; j++)
                {
                    cmdData.Add(br.ReadByte());
                }

                this.sArrCommandData.Add(cmdData);
                this.stArrCommandDataRangeStruct.Add(stCmdDataRange);
            }
        }

        private void ReadCommandData(BinaryReaderEx binaryReader, ref COMMAND_DATA_RANGE_STRUCT commandDataRangeStruct)
        {
            commandDataRangeStruct.CommandDataIndex = binaryReader.ReadShort();
            commandDataRangeStruct.ArrCommandDummy[0] = binaryReader.ReadByte();
            commandDataRangeStruct.ArrCommandDummy[1] = binaryReader.ReadByte();
        }

        public override void WriteData(ref BinaryWriterEx bw)
        {
            base.WriteData(ref bw);
            bw.WriteByte(this.mbyDisplayType);
            bw.WriteShort(this.mnDataLength);
            bw.WriteShort(this.mnStringLength);
            bw.WriteByte(this.mbyNumber);
            bw.WriteByte(this.mbyDummy);

            SerializationManagerBase.Default.WriteDeviceData(bw, mIndexDevice);

            for (int i = 0; i < this.mbyNumber; i++)
            {
                bw.WriteInt(this.iArrCommandDataPointer[i]);
            }

            for (int i = 0; i < this.mbyNumber; i++)
            {
                WriteCommandData(bw, this.stArrCommandDataRangeStruct[i]);

                // Writes every stored byte, padding included, so an entry read by ReadData goes
                // back out with its original length.
                for (int j = 0; j < this.sArrCommandData[i].Count; j++)
                {
                    bw.WriteByte(this.sArrCommandData[i][j]);
                }
            }
        }

        private void WriteCommandData(BinaryWriterEx binaryWriter, COMMAND_DATA_RANGE_STRUCT commandDataRangeStruct)
        {
            binaryWriter.WriteShort(commandDataRangeStruct.CommandDataIndex);
            binaryWriter.WriteByte(commandDataRangeStruct.ArrCommandDummy[0]);
            binaryWriter.WriteByte(commandDataRangeStruct.ArrCommandDummy[1]);
        }

        public override int GetObjectSize()
        {
            // Pointers count 4 bytes each, taken from the list's Count, and each entry adds 2 + 1
            // + 1 bytes for its index and reserved bytes plus its stored byte count. For example,
            // two entries of 8 stored bytes with two pointers give 8 + 2 × (4 + 8) = 32 bytes on
            // top of the fixed fields.
            int offsetDataPointer = this.iArrCommandDataPointer.Count * 4;
            for (int i = 0; i < this.mbyNumber; i++)
            {
                offsetDataPointer += (short)Marshal.SizeOf<short>(this.stArrCommandDataRangeStruct[i].CommandDataIndex);
                offsetDataPointer += (byte)Marshal.SizeOf<byte>(this.stArrCommandDataRangeStruct[i].ArrCommandDummy[0]);
                offsetDataPointer += (byte)Marshal.SizeOf<byte>(this.stArrCommandDataRangeStruct[i].ArrCommandDummy[1]);
                offsetDataPointer += this.sArrCommandData[i].Count;
            }
            return base.GetObjectSize() + (byte)Marshal.SizeOf<byte>(this.mbyDisplayType) + (short)Marshal.SizeOf<short>(this.mnDataLength) + (short)Marshal.SizeOf<short>(this.mnStringLength) + (byte)Marshal.SizeOf<byte>(this.mbyNumber) + (byte)Marshal.SizeOf<byte>(this.mbyDummy) + (byte)Marshal.SizeOf<DEVICE_STRUCT>(this.mIndexDevice) + offsetDataPointer;
        }
    }
}

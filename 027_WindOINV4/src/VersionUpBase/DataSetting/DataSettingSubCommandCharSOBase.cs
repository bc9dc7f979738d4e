/*
 * Carries a sub-command setting with character command data. The data consist of a header, an
 * index device, a table of byNumber 32-bit pointers, and byNumber entries that each hold a short
 * index, two reserved bytes and a string. ReadData rebuilds the three parallel lists from the
 * stream, WriteData writes the header, device, pointer table and entries in that order, and
 * GetObjectSize adds up the same pieces. Both WriteData and GetObjectSize index the lists up to
 * byNumber, so the lists must hold at least byNumber items before either runs, or the indexing
 * throws.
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
    public class DataSettingSubCommandCharSOBase : DataSettingBaseSOBase
    {
        private byte byDisplayType;
        private short nDataLength;
        private short nStringLength;

        private byte byNumber;
        private byte byDummy;
        private DEVICE_STRUCT mIndexDevice;

        /// <summary>
        /// miArrCommandDataPointer, msArrCommandData and mArrCommanDataRangeStruct are parallel
        /// lists: index i in each one describes the same entry.
        /// </summary>
        private List<int> miArrCommandDataPointer;
        private List<string> msArrCommandData;
        private List<COMMAND_DATA_RANGE_STRUCT> mArrCommanDataRangeStruct;

        public DataSettingSubCommandCharSOBase()
        {
            #region MEMBER_VARIABLE

            mbyParameterType = 1;

            byDisplayType = 0;
            nDataLength = 0;
            nStringLength = 0;

            // The default is one entry, but the lists start empty, so byNumber and the lists only
            // agree after ReadData or after other code fills the lists.
            byNumber = 1;
            byDummy = 0;

            miArrCommandDataPointer = new List<int>();
            msArrCommandData = new List<string>();
            mArrCommanDataRangeStruct = new List<COMMAND_DATA_RANGE_STRUCT>();

            #endregion MEMBER_VARIABLE
        }

        public override void ReadData(ref BinaryReaderEx br)
        {
            this.nDataLength = br.ReadShort();
            this.nStringLength = br.ReadShort();
            this.byNumber = br.ReadByte();
            this.byDummy = br.ReadByte();

            // The device record sits between the header and the pointer table; ReadDeviceData must
            // consume exactly what WriteDeviceData emits, or the pointers and entries that follow
            // will not line up.
            this.mIndexDevice = SerializationManagerBase.Default.ReadDeviceData(br, true);
            this.miArrCommandDataPointer.Clear();

            // All pointers come first as one block ahead of every entry, which is why pointers and
            // entries are read in two separate loops rather than one.
            for (int i = 0; i < this.byNumber; i++)
            {
                var int32 = br.ReadInt32();
                this.miArrCommandDataPointer.Add(int32);
            }
            this.mArrCommanDataRangeStruct.Clear();
            this.msArrCommandData.Clear();

            // msArrCommandData is cleared before filling, like the other two lists, so a
            // second ReadData on the same object replaces the old entries.
            for (int i = 0; i < this.byNumber; i++)
            {
                COMMAND_DATA_RANGE_STRUCT stCmdDataRange = new COMMAND_DATA_RANGE_STRUCT(false);
                ReadCommandData(br, ref stCmdDataRange);

                string cmdData = br.ReadString();
                this.msArrCommandData.Add(cmdData);
                this.mArrCommanDataRangeStruct.Add(stCmdDataRange);
            }
        }

        /// <summary>
        /// Taken by ref so that the index and reserved bytes set here reach the caller's
        /// stCmdDataRange, which is then stored in the list.
        /// </summary>
        private void ReadCommandData(BinaryReaderEx binaryReader, ref COMMAND_DATA_RANGE_STRUCT commandDataRangeStruct)
        {
            commandDataRangeStruct.CommandDataIndex = binaryReader.ReadShort();
            commandDataRangeStruct.ArrCommandDummy[0] = binaryReader.ReadByte();
            commandDataRangeStruct.ArrCommandDummy[1] = binaryReader.ReadByte();
        }

        public override void WriteData(ref BinaryWriterEx bw)
        {
            base.WriteData(ref bw);
            bw.WriteByte(this.byDisplayType);
            bw.WriteShort(this.nDataLength);
            bw.WriteShort(this.nStringLength);
            bw.WriteByte(this.byNumber);
            bw.WriteByte(this.byDummy);

            SerializationManagerBase.Default.WriteDeviceData(bw, mIndexDevice);

            for (int i = 0; i < this.byNumber; i++)
            {
                bw.WriteInt(this.miArrCommandDataPointer[i]);
            }

            for (int i = 0; i < this.byNumber; i++)
            {
                WriteCommandData(bw, mArrCommanDataRangeStruct[i]);

                bw.WriteString(this.msArrCommandData[i]);
            }
        }

        private void WriteCommandData(BinaryWriterEx binaryWriterEx, COMMAND_DATA_RANGE_STRUCT commandDataRangeStruct)
        {
            binaryWriterEx.WriteShort(commandDataRangeStruct.CommandDataIndex);
            binaryWriterEx.WriteByte(commandDataRangeStruct.ArrCommandDummy[0]);
            binaryWriterEx.WriteByte(commandDataRangeStruct.ArrCommandDummy[1]);
        }

        public override int GetObjectSize()
        {
            // Pointers count 4 bytes each, taken from the list's Count. Each entry then adds 2 + 1
            // + 1 bytes for its index and reserved bytes, plus its string rounded up to the next
            // multiple of 4 above its length. For example, an entry with a 2-character string adds
            // 4 + (2 + 1 + 1) = 8 bytes, plus 4 for its pointer.
            int offsetDataPointer = this.miArrCommandDataPointer.Count * 4;
            for (int i = 0; i < this.byNumber; i++)
            {
                int stringLength = this.msArrCommandData[i].Length;
                int pad = 3 - (stringLength % 4);
                offsetDataPointer += (short)Marshal.SizeOf<short>(this.mArrCommanDataRangeStruct[i].CommandDataIndex);
                offsetDataPointer += (byte)Marshal.SizeOf<byte>(this.mArrCommanDataRangeStruct[i].ArrCommandDummy[0]);
                offsetDataPointer += (byte)Marshal.SizeOf<byte>(this.mArrCommanDataRangeStruct[i].ArrCommandDummy[1]);
                offsetDataPointer += stringLength + pad + (byte)Marshal.SizeOf<byte>(0);
            }
            return base.GetObjectSize() + (byte)Marshal.SizeOf<byte>(this.byDisplayType) + (short)Marshal.SizeOf<short>(this.nDataLength) + (short)Marshal.SizeOf<short>(this.nStringLength) + (byte)Marshal.SizeOf<byte>(this.byNumber) + (byte)Marshal.SizeOf<byte>(this.byDummy) + (byte)Marshal.SizeOf<DEVICE_STRUCT>(this.mIndexDevice) + offsetDataPointer;
        }
    }
}

/*
 * Reads, writes and sizes an alarm list part's advance-data block in its 1.5.0 layout, and adjusts
 * one direction bit after the primary block is read. ReadAdvanceData and WriteAdvanceData walk a
 * fixed 12-byte header in the same field order, then a run of short screen numbers.
 * GetAdvanceDataSize counts the same fields, so it matches what the writer emits. The
 * screen-number count comes from primaryDataRange1Struct.messageBlockNo, so the primary block must
 * be read before ReadAdvanceData runs.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using WindOINV3.Common;
using WindOINV3.Common.Enums;
using WindOINV3.Common.HelperClasses;
using WindOINV3.CDC;


namespace WindOINV4.VersionUpBase.PartObjects
{
    public class AlarmListDisplaySOBaseV150 : AlarmListDisplaySOBase
    {
        #region Properties
        #endregion Properties

        #region Fields
        /// <summary>
        /// Built by the struct's bool constructor; default(ADVANCE_DATA_RANGE_STRUCT) would leave
        /// dummy1Array null, and the indexed reads and writes would then throw.
        /// </summary>
        protected ADVANCE_DATA_RANGE_STRUCT advanceDataRangeStruct;
        #endregion Fields

        #region Constructors
        public AlarmListDisplaySOBaseV150()
        {
            advanceDataRangeStruct = new ADVANCE_DATA_RANGE_STRUCT(true);
        }
        #endregion Constructors

        #region Methods
        //1.5.0 Element
        protected override void ReadAdvanceData(ref BinaryReaderEx br)
        {
            // Fields are consumed in on-disk order; WriteAdvanceData and GetAdvanceDataSize must
            // list the same fields in the same order, or every later block is read from the wrong
            // offset.
            advanceDataRangeStruct.dateType = br.ReadByte();
            advanceDataRangeStruct.refScreenType = br.ReadByte();
            advanceDataRangeStruct.screenNoSettingMethod = br.ReadByte();
            advanceDataRangeStruct.passwordGroup = br.ReadByte();
            advanceDataRangeStruct.scrollSpeed = br.ReadByte();
            advanceDataRangeStruct.waitOfScroll = br.ReadByte();
            advanceDataRangeStruct.waitOfScroll = 2;
            advanceDataRangeStruct.dummy1Array[0] = br.ReadByte();
            advanceDataRangeStruct.dummy1Array[1] = br.ReadByte();
            advanceDataRangeStruct.cordinateX = br.ReadShort();
            advanceDataRangeStruct.cordinateY = br.ReadShort();

            // Replaces any earlier array. For example, messageBlockNo = 2 gives 32 shorts (64
            // bytes); messageBlockNo = 0 gives an empty array and nothing is read after the
            // header.
            screenNoArray = new short[primaryDataRange1Struct.messageBlockNo * 16];

            // 指定の場所探索用のアドレスリスト
            for (int i = 0; i < primaryDataRange1Struct.messageBlockNo * 16; i++)
            {
                screenNoArray[i] = br.ReadShort();
            }
        }

        //1.5.0 Element
        protected override void ReadPrimaryDataRange1Struct(ref BinaryReaderEx br)
        {
            // The base reader fills primaryDataRange1Struct first, so the bit change below acts on
            // the value just read.
            base.ReadPrimaryDataRange1Struct(ref br);

            //bit1 on &off logic exchange
            if (BitOperations.GetBitAtPosition((ushort)primaryDataRange1Struct.direction, 1))
            {
                // Bit position 2 becomes the inverse of position 1: set at 1 clears 2, and clear
                // at 1 sets 2. Whatever was read at position 2 is overwritten either way.
                BitOperations.SetBitAtPosition(ref primaryDataRange1Struct.direction, 2, false);
            }
            else
            {
                BitOperations.SetBitAtPosition(ref primaryDataRange1Struct.direction, 2, true);
            }
        }

        //1.5.0
        protected override void WriteAdvanceData(ref BinaryWriterEx bw)
        {
            bw.WriteByte(advanceDataRangeStruct.dateType);
            bw.WriteByte(advanceDataRangeStruct.refScreenType);
            bw.WriteByte(advanceDataRangeStruct.screenNoSettingMethod);
            bw.WriteByte(advanceDataRangeStruct.passwordGroup);
            bw.WriteByte(advanceDataRangeStruct.scrollSpeed);
            bw.WriteByte(advanceDataRangeStruct.waitOfScroll);
            bw.WriteByte(advanceDataRangeStruct.dummy1Array[0]);
            bw.WriteByte(advanceDataRangeStruct.dummy1Array[1]);
            bw.WriteShort(advanceDataRangeStruct.cordinateX);
            bw.WriteShort(advanceDataRangeStruct.cordinateY);

            // A null array writes only the 12-byte header; GetAdvanceDataSize makes the same null
            // check, so the two stay in step.
            if (screenNoArray != null)
            {
                for (int i = 0; i < screenNoArray.Count(); i++)
                {
                    bw.WriteShort(screenNoArray[i]);
                }
            }
        }

        //1.5.0 
        protected override int GetAdvanceDataSize()
        {
            int size = 0;
            // Marshal.SizeOf gives 1 per byte field and 2 per short, so the header is 6 + 2 + 2 +
            // 2 = 12 bytes.
            size = Marshal.SizeOf(advanceDataRangeStruct.dateType) +
                Marshal.SizeOf(advanceDataRangeStruct.refScreenType) +
                Marshal.SizeOf(advanceDataRangeStruct.screenNoSettingMethod) +
                Marshal.SizeOf(advanceDataRangeStruct.passwordGroup) +
                Marshal.SizeOf(advanceDataRangeStruct.scrollSpeed) +
                Marshal.SizeOf(advanceDataRangeStruct.waitOfScroll) +
                Marshal.SizeOf(advanceDataRangeStruct.dummy1Array[0]) +
                Marshal.SizeOf(advanceDataRangeStruct.dummy1Array[1]) +
                Marshal.SizeOf(advanceDataRangeStruct.cordinateX) +
                Marshal.SizeOf(advanceDataRangeStruct.cordinateY);
            if (screenNoArray != null)
            {
                // Each screen number is a 2-byte short, as written by WriteShort; 32 entries give
                // 12 + 64 = 76 bytes.
                size += 2 * screenNoArray.Count();
            }
            return size;
        }
        #endregion Methods

        //1.5.0
        #region Inner classes
        [StructLayout(LayoutKind.Sequential)]
        public struct ADVANCE_DATA_RANGE_STRUCT
        {
            public byte dateType;

            public byte refScreenType;

            public byte screenNoSettingMethod;

            public byte passwordGroup;

            public byte scrollSpeed;

            public byte waitOfScroll;

            public byte[] dummy1Array;

            public short cordinateX;

            public short cordinateY;

            /// <summary>
            /// The bool argument is not used. Calling this constructor instead of default allocates
            /// dummy1Array and sets screenNoSettingMethod to 1, scrollSpeed to 3 and waitOfScroll
            /// to 2.
            /// </summary>
            public ADVANCE_DATA_RANGE_STRUCT(bool dummy)
            {
                dateType = 0;
                refScreenType = 0;
                screenNoSettingMethod = 1;
                passwordGroup = 0;
                scrollSpeed = 3;
                waitOfScroll = 2;
                dummy1Array = new byte[2];
                cordinateX = 0;
                cordinateY = 0;
            }
        }

        /// <summary>
        /// Wider header: a Dummy1 byte follows ScreenNoSettingMethod, and the one-byte password
        /// group becomes two ushort values for display and input. The other fields keep their
        /// order, and the sizes add up to 16 bytes instead of 12.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct ADVANCE_DATA_RANGE_STRUCT_NEW
        {
            public byte DateType;

            public byte RefScreenType;

            public byte ScreenNoSettingMethod;

            public byte Dummy1;

            public ushort PasswordGroupDisplay;

            public ushort PasswordGroupInput;

            public byte ScrollSpeed;

            public byte WaitOfScroll;

            public byte[] Dummy1Array;

            public short CordinateX;

            public short CordinateY;

            public ADVANCE_DATA_RANGE_STRUCT_NEW(bool dummy)
            {
                DateType = 0;
                RefScreenType = 0;
                ScreenNoSettingMethod = 1;
                Dummy1 = 0;
                PasswordGroupDisplay = 0;
                PasswordGroupInput = 0;
                ScrollSpeed = 3;
                WaitOfScroll = 2;
                Dummy1Array = new byte[2];
                CordinateX = 0;
                CordinateY = 0;
            }
        }
        #endregion Inner classes
    }
}

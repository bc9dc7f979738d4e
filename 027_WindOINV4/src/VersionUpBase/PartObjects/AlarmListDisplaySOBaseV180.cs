/*
 * Extends the 1.5.0 alarm list advance-data handling so the block is always written in the wide
 * 16-byte header layout. The version number in SerializationManagerBase.Default is captured at
 * construction, and ReadAdvanceData and WriteAdvanceData both branch on whether it compares as
 * less than 1.8.0. For older input, the inherited 12-byte reader fills advanceDataRangeStruct and
 * the password group is split into a display and input pair. Otherwise the wide header is read
 * straight into advanceDataRangeStructNew.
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
    public class AlarmListDisplaySOBaseV180 : AlarmListDisplaySOBaseV150
    {
        #region Fields
        /// <summary>
        /// For older input, only Dummy1 and the two password-group fields of this struct reach the
        /// output; its other fields keep their defaults and are not written.
        /// </summary>
        protected ADVANCE_DATA_RANGE_STRUCT_NEW advanceDataRangeStructNew;

    // 1.8.0
    protected string oldVersionNo;
        #endregion Fields

        #region Constructors
        public AlarmListDisplaySOBaseV180()
        {
            advanceDataRangeStructNew = new ADVANCE_DATA_RANGE_STRUCT_NEW(true);
            // Captured once; later changes to SerializationManagerBase.Default.VersionNo do not
            // change how this object reads or writes.
            oldVersionNo = WindOINV4.VersionUpBase.Core.SerializationManagerBase.Default.VersionNo;
        }
        #endregion Constructors

        #region Methods
        //1.5.0 
        protected override void ReadAdvanceData(ref BinaryReaderEx br)
        {
            // 1.8.0
            if (WindOINV3.CDC.Helper.CompareVersion(oldVersionNo, "1.8.0") == WNVManagerConstants.VersionCompareResult.IsLess)
            {
                // The 1.5.0 reader fills advanceDataRangeStruct and screenNoArray from the 12-byte
                // layout.
                base.ReadAdvanceData(ref br);
                // Fills the two ushort password groups from the single byte; WriteAdvanceData
                // writes these in place of the old byte.
                this.GetDisplayAndInputPasswordGroupID(advanceDataRangeStruct.passwordGroup, ref advanceDataRangeStructNew.PasswordGroupDisplay, ref advanceDataRangeStructNew.PasswordGroupInput);
            }
            else
            {
                // The field order must match the else branch of WriteAdvanceData and the list in
                // GetAdvanceDataSize.
                advanceDataRangeStructNew.DateType = br.ReadByte();
                advanceDataRangeStructNew.RefScreenType = br.ReadByte();
                advanceDataRangeStructNew.ScreenNoSettingMethod = br.ReadByte();
                advanceDataRangeStructNew.Dummy1 = br.ReadByte();
                advanceDataRangeStructNew.PasswordGroupDisplay = br.ReadUShort();
                advanceDataRangeStructNew.PasswordGroupInput = br.ReadUShort();
                advanceDataRangeStructNew.ScrollSpeed = br.ReadByte();
                advanceDataRangeStructNew.WaitOfScroll = br.ReadByte();
                advanceDataRangeStructNew.Dummy1Array[0] = br.ReadByte();
                advanceDataRangeStructNew.Dummy1Array[1] = br.ReadByte();
                advanceDataRangeStructNew.CordinateX = br.ReadShort();
                advanceDataRangeStructNew.CordinateY = br.ReadShort();

                // Sized as in the 1.5.0 reader: 3 blocks give 48 shorts, or 96 bytes.
                screenNoArray = new short[primaryDataRange1Struct.messageBlockNo * 16];

                // 指定の場所探索用のアドレスリスト
                for (int i = 0; i < primaryDataRange1Struct.messageBlockNo * 16; i++)
                {
                    screenNoArray[i] = br.ReadShort();
                }
            }
        }

        //1.5.0
        protected override void WriteAdvanceData(ref BinaryWriterEx bw)
        {
            // 1.8.0
            if (WindOINV3.CDC.Helper.CompareVersion(oldVersionNo, "1.8.0") == WNVManagerConstants.VersionCompareResult.IsLess)
            {
                // Older input is upgraded on write. Header bytes come from advanceDataRangeStruct,
                // and Dummy1 plus both password groups come from advanceDataRangeStructNew, so 16
                // header bytes go out although 12 were read.
                bw.WriteByte(advanceDataRangeStruct.dateType);
                bw.WriteByte(advanceDataRangeStruct.refScreenType);
                bw.WriteByte(advanceDataRangeStruct.screenNoSettingMethod);
                bw.WriteByte(advanceDataRangeStructNew.Dummy1);
                bw.WriteUShort(advanceDataRangeStructNew.PasswordGroupDisplay);
                bw.WriteUShort(advanceDataRangeStructNew.PasswordGroupInput);
                bw.WriteByte(advanceDataRangeStruct.scrollSpeed);
                bw.WriteByte(advanceDataRangeStruct.waitOfScroll);
                bw.WriteByte(advanceDataRangeStruct.dummy1Array[0]);
                bw.WriteByte(advanceDataRangeStruct.dummy1Array[1]);
                bw.WriteShort(advanceDataRangeStruct.cordinateX);
                bw.WriteShort(advanceDataRangeStruct.cordinateY);
            }
            else
            {
                bw.WriteByte(advanceDataRangeStructNew.DateType);
                bw.WriteByte(advanceDataRangeStructNew.RefScreenType);
                bw.WriteByte(advanceDataRangeStructNew.ScreenNoSettingMethod);
                bw.WriteByte(advanceDataRangeStructNew.Dummy1);
                bw.WriteUShort(advanceDataRangeStructNew.PasswordGroupDisplay);
                bw.WriteUShort(advanceDataRangeStructNew.PasswordGroupInput);
                bw.WriteByte(advanceDataRangeStructNew.ScrollSpeed);
                bw.WriteByte(advanceDataRangeStructNew.WaitOfScroll);
                bw.WriteByte(advanceDataRangeStructNew.Dummy1Array[0]);
                bw.WriteByte(advanceDataRangeStructNew.Dummy1Array[1]);
                bw.WriteShort(advanceDataRangeStructNew.CordinateX);
                bw.WriteShort(advanceDataRangeStructNew.CordinateY);
            }

            // The screen numbers follow either header unchanged; a null array writes none.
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
            // This always counts the wide layout, 4 + 2 + 2 + 4 + 2 + 2 = 16 bytes, which fits
            // both branches of WriteAdvanceData.
            size = Marshal.SizeOf(advanceDataRangeStructNew.DateType) +
                Marshal.SizeOf(advanceDataRangeStructNew.RefScreenType) +
                Marshal.SizeOf(advanceDataRangeStructNew.ScreenNoSettingMethod) +
                Marshal.SizeOf(advanceDataRangeStructNew.Dummy1) +
                Marshal.SizeOf(advanceDataRangeStructNew.PasswordGroupDisplay) +
                Marshal.SizeOf(advanceDataRangeStructNew.PasswordGroupInput) +
                Marshal.SizeOf(advanceDataRangeStructNew.ScrollSpeed) +
                Marshal.SizeOf(advanceDataRangeStructNew.WaitOfScroll) +
                Marshal.SizeOf(advanceDataRangeStructNew.Dummy1Array[0]) +
                Marshal.SizeOf(advanceDataRangeStructNew.Dummy1Array[1]) +
                Marshal.SizeOf(advanceDataRangeStructNew.CordinateX) +
                Marshal.SizeOf(advanceDataRangeStructNew.CordinateY);
            if (screenNoArray != null)
            {
                // With 32 screen numbers this adds 64 bytes, for 80 in all.
                size += 2 * screenNoArray.Count();
            }
            return size;
        }
        #endregion Methods
    }
}

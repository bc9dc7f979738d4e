/*
 * Reads and writes one potentiometer part record, choosing its byte layout by comparing the
 * serialization version captured at construction with "1.8.0". When the comparison reports the
 * stored version as lower, ReadData and WriteData hand the whole record to the base class. On that
 * path ReadActionDataRange1Struct converts the base's single password group into separate display
 * and input groups kept in actionDataRange1StructNew. Otherwise the record is parsed and emitted
 * here field by field, with ReadData and WriteData following the same sequence. Bit 0 of the
 * range-1 Option byte decides whether the down or the up switch blocks come first, so range 1 must
 * be handled before them.
 */
namespace WindOINV4.VersionUpBase.PartObjects
{
    using System.Runtime.InteropServices;
    using WindOINV3.Common;
    using WindOINV3.Common.HelperClasses;

    public class PotentiometerSOBaseV180 : PotentiometerSOBase
    {
        /// <summary>
        /// Range-1 data in the newer layout, with separate display and input password groups. It is
        /// filled straight from the stream on the newer path, or from the base struct's single
        /// PasswordGroup on the older one.
        /// </summary>
        protected ACTION_DATA_RANGE1_STRUCT_NEW actionDataRange1StructNew;
        protected string oldVersionNo;

        public PotentiometerSOBaseV180()
        {
            this.actionDataRange1StructNew = new ACTION_DATA_RANGE1_STRUCT_NEW(true);
            // The version is read once here and kept, so every later read or write of this object
            // uses the version current at construction, not the manager's value at call time.
            this.oldVersionNo = Core.SerializationManagerBase.Default.VersionNo;
        }

        /// <summary>
        /// ###NV5_08_0#060#
        /// </summary>
        /// <param name="rw"></param>
        protected override void ReadActionDataRange1Struct(BinaryReaderEx rw)
        {
            // Only an IsLess result takes the converting path; any other comparison result parses
            // the newer layout directly.
            if (WindOINV3.CDC.Helper.CompareVersion(this.oldVersionNo, "1.8.0") == WindOINV3.Common.Enums.WNVManagerConstants.VersionCompareResult.IsLess)
            {
                // 旧要素定義を解析して変換する。
                // 1.8.0以前は一応動いてきたようなので何もしない。

                base.ReadActionDataRange1Struct(rw);
                // The base read fills m_ActionDataRange1Struct in the old layout. Its single
                // PasswordGroup is then split into the display and input IDs stored in the new
                // struct, which WriteActionDataRange1Struct later emits.
                GetDisplayAndInputPasswordGroupID(this.m_ActionDataRange1Struct.PasswordGroup, ref this.actionDataRange1StructNew.PasswordGroupDisplay, ref this.actionDataRange1StructNew.PasswordGroupInput);
            }
            else
            {
                // 新要素定義で解析する。
                this.actionDataRange1StructNew.Option = rw.ReadByte();
                this.actionDataRange1StructNew.DataType = rw.ReadByte();
                this.actionDataRange1StructNew.PlateColor = rw.ReadByte();
                this.actionDataRange1StructNew.Dummy = rw.ReadByte();
                // The newer layout stores two unsigned 16-bit password groups where the base
                // struct has one. Four bytes, two groups and two Int32 limits make the 16 bytes
                // that GetSizeofActionDataRange1Struct reports.
                this.actionDataRange1StructNew.PasswordGroupDisplay = rw.ReadUShort();
                this.actionDataRange1StructNew.PasswordGroupInput = rw.ReadUShort();
                this.actionDataRange1StructNew.Maximum = rw.ReadInt32();
                this.actionDataRange1StructNew.Minimum = rw.ReadInt32();
            }
        }

        /// <summary>
        /// バイナリデータの読み込みメソッド
        /// </summary>
        /// <param name="rw">BinaryReaderExオブジェクト、ハンドル</param>
        /// <seealso cref="WindOINV3.Common.HelperClasses.BinaryReaderEx"/>
        public override void ReadData(BinaryReaderEx rw)
        {
            // Uses the same version test as the range-1 methods; on the older path the base class
            // reads the entire record.
            if (WindOINV3.CDC.Helper.CompareVersion(this.oldVersionNo, "1.8.0") == WindOINV3.Common.Enums.WNVManagerConstants.VersionCompareResult.IsLess)
            {
                // 旧要素定義を解析して変換する。
                // 1.8.0以前は一応動いてきたようなので何もしない。

                base.ReadData(rw);
            }
            else
            {
                // 新要素定義で解析する。
                this.baseHeaderRangeStruct.m_byHeaderSize = rw.ReadByte();
                // Together with the header-size byte just read, the common header is two bytes, a
                // short and two Int32 values, 12 bytes in all, in the order WriteData writes them.
                this.baseHeaderRangeStruct.m_byPartID = rw.ReadByte();
                this.baseHeaderRangeStruct.m_nPartNo = rw.ReadShort();
                this.baseHeaderRangeStruct.m_iDummy1 = rw.ReadInt32();
                this.baseHeaderRangeStruct.m_iDummy2 = rw.ReadInt32();
                this.ReadVisibleTriggerData(ref rw);
                this.ReadHeaderRangeStruct(rw);
                // The parts-name field has a fixed byte width equal to the marshalled sizes of the
                // ComplexID and Dummy1 members. WriteData computes the same width, so both sides
                // agree on where the comment string starts.
                int pstrByteSize = Marshal.SizeOf(this.m_HeaderRangeStruct.ComplexID) + Marshal.SizeOf(this.m_HeaderRangeStruct.Dummy1);
                this.m_sPartsName = rw.Read4nAlignmentString(pstrByteSize);
                this.m_sComment = rw.ReadString();
                // Range 1 is read before the switch blocks because its Option byte, which this
                // class's override stores in actionDataRange1StructNew, selects their order below.
                this.ReadActionDataRange1Struct(rw);
                this.m_InputDeviceStruct = this.ReadDeviceData(rw);
                this.ReadActionDataRange2Struct(rw);
                this.ReadFlangeDataStruct(rw);
                this.ReadFlangeLayerData(rw);
                this.ReadActionDataRange3Struct(rw);
                // With bit 0 of Option clear, the down switch pair precedes the up switch pair;
                // with it set, the up pair comes first. WriteData applies the same test to the
                // same field, so a record that is read and written back keeps its order.
                if (BitOperations.GetBitAtPosition(this.actionDataRange1StructNew.Option, 0) == false)
                {
                    this.ReadDownSwitchData1Struct(rw);
                    this.ReadDownSwitchData2Struct(rw);
                    this.ReadUpSwitchData1Struct(rw);
                    this.ReadUpSwitchData2Struct(rw);
                }
                else
                {
                    this.ReadUpSwitchData1Struct(rw);
                    this.ReadUpSwitchData2Struct(rw);
                    this.ReadDownSwitchData1Struct(rw);
                    this.ReadDownSwitchData2Struct(rw);
                }

                // The trigger-condition size and a padding short are read into m_TriggerInfo
                // before the trigger data itself.
                this.m_TriggerInfo.SizeOfTriggerCondition = rw.ReadShort();
                this.m_TriggerInfo.Dummy = rw.ReadShort();
                this.ReadTriggerData(ref rw);
            }
        }

        /// <summary>
        /// ###NV5_08_0#060#
        /// </summary>
        /// <param name="bw"></param>
        protected override void WriteActionDataRange1Struct(BinaryWriterEx bw)
        {
            // Both branches emit the same newer layout: four bytes, two unsigned 16-bit groups and
            // two Int32 limits. On the older path the values come partly from the base struct,
            // filled by the base read, and partly from the new struct.
            if (WindOINV3.CDC.Helper.CompareVersion(this.oldVersionNo, "1.8.0") == WindOINV3.Common.Enums.WNVManagerConstants.VersionCompareResult.IsLess)
            {
                // 旧要素定義を解析して変換する。
                // 1.8.0以前は一応動いてきたようなので何もしない。

                bw.WriteByte(this.m_ActionDataRange1Struct.Option);
                bw.WriteByte(this.m_ActionDataRange1Struct.DataType);
                bw.WriteByte(this.m_ActionDataRange1Struct.PlateColor);
                // The two password groups come from the new struct because the older struct holds
                // one PasswordGroup, which ReadActionDataRange1Struct split into these two fields;
                // Dummy is taken from the new struct as well.
                bw.WriteByte(this.actionDataRange1StructNew.Dummy);
                bw.WriteUShort(this.actionDataRange1StructNew.PasswordGroupDisplay);
                bw.WriteUShort(this.actionDataRange1StructNew.PasswordGroupInput);
                bw.WriteInt(this.m_ActionDataRange1Struct.Maximum);
                bw.WriteInt(this.m_ActionDataRange1Struct.Minimum);
            }
            else
            {
                // 新要素定義で解析する。
                bw.WriteByte(this.actionDataRange1StructNew.Option);
                bw.WriteByte(this.actionDataRange1StructNew.DataType);
                bw.WriteByte(this.actionDataRange1StructNew.PlateColor);
                bw.WriteByte(this.actionDataRange1StructNew.Dummy);
                bw.WriteUShort(this.actionDataRange1StructNew.PasswordGroupDisplay);
                bw.WriteUShort(this.actionDataRange1StructNew.PasswordGroupInput);
                bw.WriteInt(this.actionDataRange1StructNew.Maximum);
                bw.WriteInt(this.actionDataRange1StructNew.Minimum);
            }
        }

        /// <summary>
        /// バイナリデータの書き込みメソッド
        /// </summary>
        /// <param name="bw">BinaryWriterExオブジェクト、ハンドル</param>
        /// <seealso cref="WindOINV3.Common.HelperClasses.BinaryWriterEx"/>
        public override void WriteData(BinaryWriterEx bw)
        {
            // Mirrors ReadData step for step on the newer path. Adding, removing or reordering a
            // write here without the matching read would shift every later field.
            if (WindOINV3.CDC.Helper.CompareVersion(this.oldVersionNo, "1.8.0") == WindOINV3.Common.Enums.WNVManagerConstants.VersionCompareResult.IsLess)
            {
                // 旧要素定義を解析して変換する。
                // 1.8.0以前は一応動いてきたようなので何もしない。

                base.WriteData(bw);
            }
            else
            {
                // 新要素定義で解析する。
                bw.WriteByte(this.baseHeaderRangeStruct.m_byHeaderSize);
                bw.WriteByte(this.baseHeaderRangeStruct.m_byPartID);
                bw.WriteShort(this.baseHeaderRangeStruct.m_nPartNo);
                bw.WriteInt(this.baseHeaderRangeStruct.m_iDummy1);
                bw.WriteInt(this.baseHeaderRangeStruct.m_iDummy2);
                this.WriteVisibleTriggerData(ref bw);
                this.WriteHeaderRangeStruct(bw);
                // Same fixed width that ReadData uses for the parts name, so the comment string
                // starts at the same offset on both sides.
                int pstrByteSize = Marshal.SizeOf(this.m_HeaderRangeStruct.ComplexID) + Marshal.SizeOf(this.m_HeaderRangeStruct.Dummy1);
                bw.Write4nAlignmentString(this.m_sPartsName, pstrByteSize);
                bw.WriteString(this.m_sComment);
                // Written before the switch blocks, matching ReadData, which picks the switch
                // order from the Option byte emitted here.
                this.WriteActionDataRange1Struct(bw);
                this.WriteDeviceData(ref bw, this.m_InputDeviceStruct);
                this.WriteActionDataRange2Struct(bw);
                this.WriteFlangeDataStruct(bw);
                this.WriteFlangeLayerData(bw);
                this.WriteActionDataRange3Struct(bw);
                // The same bit-0 test as in ReadData decides which switch pair goes first.
                if (BitOperations.GetBitAtPosition(this.actionDataRange1StructNew.Option, 0) == false)
                {
                    this.WriteDownSwitchData1Struct(bw);
                    this.WriteDownSwitchData2Struct(bw);
                    this.WriteUpSwitchData1Struct(bw);
                    this.WriteUpSwitchData2Struct(bw);
                }
                else
                {
                    this.WriteUpSwitchData1Struct(bw);
                    this.WriteUpSwitchData2Struct(bw);
                    this.WriteDownSwitchData1Struct(bw);
                    this.WriteDownSwitchData2Struct(bw);
                }

                // Trigger info is written as stored; SizeOfTriggerCondition is not recomputed from
                // the trigger data here.
                bw.WriteShort(this.m_TriggerInfo.SizeOfTriggerCondition);
                bw.WriteShort(this.m_TriggerInfo.Dummy);
                this.WriteTriggerData(ref bw);
            }
        }

        /// <summary>
        /// Sizes the block from actionDataRange1StructNew on both version paths, matching
        /// WriteActionDataRange1Struct, whose two branches write the same newer layout. With the
        /// types listed below the result is 1+1+1+1+2+2+4+4 = 16 bytes, which fits the byte return
        /// type.
        /// </summary>
        protected override byte GetSizeofActionDataRange1Struct()
        {
            // sizeof(BYTE) +    // Option
            // sizeof(BYTE) +    // DataType
            // sizeof(BYTE) +    // PlateColor
            // sizeof(BYTE) +    // Dummy
            // sizeof(WORD) +    // PasswordGroupDisplay
            // sizeof(WORD) +    // PasswordGroupInput
            // sizeof(int) +   // Maximum
            // sizeof(int) +   // Minimum
            return (byte)(Marshal.SizeOf(this.actionDataRange1StructNew.Option) + Marshal.SizeOf(this.actionDataRange1StructNew.DataType) + Marshal.SizeOf(this.actionDataRange1StructNew.PlateColor) + Marshal.SizeOf(this.actionDataRange1StructNew.Dummy) + Marshal.SizeOf(this.actionDataRange1StructNew.PasswordGroupDisplay) + Marshal.SizeOf(this.actionDataRange1StructNew.PasswordGroupInput) + Marshal.SizeOf(this.actionDataRange1StructNew.Maximum) + Marshal.SizeOf(this.actionDataRange1StructNew.Minimum));
        }
    }
}

/*
 * Reads and writes the binary record of a meter part in the 1.8.0 layout. When the serialization
 * version captured at construction is older than 1.8.0, it hands reading and layer handling to the
 * inherited code instead. ReadDataRange walks the record in a fixed order: common and meter
 * headers, action data, reference device, needle points, flange, scale and label, then ranges.
 * WriteData emits the same sequence of sections, so the two must change together.
 * ReadActionDataRange1Struct and WriteActionDataRange1Struct set the shared bit0 to bit3 flags,
 * which the later scale and range steps use to pick float or integer values, so those steps must
 * run after them. GetSize recomputes AdvancedDataPointer from the current field sizes and stores
 * it in the struct that WriteActionDataRange1Struct later writes.
 */
using System;
using System.Runtime.InteropServices;
using WindLDR.Globals;
using WindOINV3.CDC;
using WindOINV3.Common.Enums;
using WindOINV3.Common.HelperClasses;
using WindOINV3.RepManager.RepresentationClasses;
using WindOINV4.VersionUpBase.Core;
using WindOINV4.VersionUpBase.Enums;
using WindOINV3.Common;

namespace WindOINV4.VersionUpBase.PartObjects
{
    /// <summary>
    /// Version 1.8.0 メーター部品(Meter)のsoファイル読み書き
    /// </summary>
    public class MeterSOBaseV180 : MeterSOBase
    {
        /// <summary>
        /// Action data in the 1.8.0 layout. For 1.8.0-or-later files it is filled by
        /// ReadActionDataRange1Struct and supplies every written field. For older files the values
        /// live in the inherited actionDataRange1Struct, and only AdvancedDataPointer, Dummy6,
        /// PasswordGroupDisplay and Dummy7 are taken from here on write.
        /// </summary>
        protected ACTIONDATARANGE1_STRUCT_NEW actionDataRange1StructNew;
        /// <summary>
        /// Serialization version captured once in the constructor. Every version check in this
        /// class compares this copy against "1.8.0", so a later change to the manager's version
        /// does not affect this instance.
        /// </summary>
        protected string oldVersionNo;
        /// <summary>
        /// Bits 0 to 3 of DataType, cached by the last read or write of the action data. Together
        /// they choose between float and unsigned integer encoding for every constant value pair in
        /// the action, scale and range sections that follow.
        /// </summary>
        protected bool bit0;
        protected bool bit1;
        protected bool bit2;
        protected bool bit3;

        /// <summary>
        /// Initializes a new instance of the <see cref="MeterSOBaseV180"/> class.
        /// </summary>
        public MeterSOBaseV180()
        {
            // The read and write methods index into the nested Minimum, Maximum and value arrays
            // of this struct without allocating them, so they rely on the instance built here with
            // the true argument.
            actionDataRange1StructNew = new ACTIONDATARANGE1_STRUCT_NEW(true);
            // The version is read at construction time, so the serialization manager must already
            // hold the version of the file being processed when this object is created.
            oldVersionNo = SerializationManagerBase.Default.VersionNo;
        }

        /// <summary>
        /// Reads the part data; files older than 1.8.0 are read by the base class.
        /// </summary>
        /// <param name="rw"></param>
        public override void ReadData(BinaryReaderEx rw)
        {
            // For a file older than 1.8.0, the whole record is read by the inherited method into
            // the old structures. Otherwise the 1.8.0 layout is read by ReadDataRange.
            if (Helper.CompareVersion(oldVersionNo, "1.8.0") == WNVManagerConstants.VersionCompareResult.IsLess)
            {
                base.ReadData(rw);
                // The old layout has no display password group field, so the value is derived from
                // the old PasswordGroup. The current PasswordGroupDisplay is passed by ref as the
                // starting value, and the result is stored back into the new struct.
                ushort temp = actionDataRange1StructNew.PasswordGroupDisplay;
                GetDisplayOrInputPasswordGroupID(actionDataRange1Struct.PasswordGroup, ref temp);
                actionDataRange1StructNew.PasswordGroupDisplay = temp;
            }
            else
                ReadDataRange(rw);
        }

        /// <summary>
        /// Reads the 1.8.0 record section by section. Each step leaves the reader at the start of
        /// the next one, so the order here must match WriteData exactly.
        /// </summary>
        public virtual void ReadDataRange(BinaryReaderEx rw)
        {
            ReadHeaderRange(ref rw);     //Reading Header
            // Besides filling actionDataRange1StructNew, this step sets bit0 to bit3, which the
            // scale and range readers below depend on.
            ReadActionDataRange1Struct(ref rw); //Reading ActionDataRange1            
            // The reference device sits between the action data and the needle points. Its
            // contribution to the pointer is the marshalled size of referenceDeviceStruct in
            // CalculateAdvancedDataPointer.
            referenceDeviceStruct = ReadDeviceData(rw);
            // Needle geometry comes next: two coordinate pairs as shorts, then needle colour,
            // needle id and two dummy bytes. WriteData writes all eight values back in the same
            // order.
            actionDataRange2Struct.MeterPoint1X = rw.ReadShort();
            actionDataRange2Struct.MeterPoint1Y = rw.ReadShort();
            actionDataRange2Struct.MeterPoint2X = rw.ReadShort();
            actionDataRange2Struct.MeterPoint2Y = rw.ReadShort();
            actionDataRange2Struct.NeedleColor = rw.ReadByte();
            actionDataRange2Struct.NeedleID = rw.ReadByte();
            actionDataRange2Struct.Dummy2 = rw.ReadByte();
            actionDataRange2Struct.Dummy3 = rw.ReadByte();
            ReadFlangeDataRange(ref rw);
            ReadScaleAndLabelDataRange(ref rw);
            ReadRangeDataRange(ref rw);
        }

        /// <summary>
        /// Reads the common part header, then the trigger data, then the meter-specific header, the
        /// part name and the comment.
        /// </summary>
        public virtual void ReadHeaderRange(ref BinaryReaderEx rw)
        {
            baseHeaderRangeStruct.m_byHeaderSize = rw.ReadByte();
            baseHeaderRangeStruct.m_byPartID = rw.ReadByte();
            baseHeaderRangeStruct.m_nPartNo = rw.ReadShort();
            baseHeaderRangeStruct.m_iDummy1 = rw.ReadInt32();
            baseHeaderRangeStruct.m_iDummy2 = rw.ReadInt32();
            // ReadTriggerData consumes its data at this position. On write, the same position is
            // filled by a fixed 12-byte block instead (see WriteHeaderRange).
            ReadTriggerData(ref rw);

            meterHeaderRangeStruct.HeaderSize = rw.ReadByte();
            meterHeaderRangeStruct.PartID = rw.ReadByte();
            meterHeaderRangeStruct.PartNo = rw.ReadShort();
            meterHeaderRangeStruct.CurrentMode = rw.ReadShort();
            meterHeaderRangeStruct.RevisionNo = rw.ReadShort();
            meterHeaderRangeStruct.PlateColor = rw.ReadByte();

            // The part name is read with the marshalled size of PlateColor as its alignment
            // argument. WriteHeaderRange and CalculateAdvancedDataPointer pass the same value, so
            // all three must change together.
            int fourMultipleStringSize = Marshal.SizeOf(meterHeaderRangeStruct.PlateColor);
            m_sPartsName = rw.Read4nAlignmentString(fourMultipleStringSize);
            // The comment is read with plain ReadString. CalculateAdvancedDataPointer counts it as
            // a 4-byte aligned text length.
            m_sComment = rw.ReadString();
        }

        /// <summary>
        /// Reads the fixed action fields, then a maximum and a minimum. Each is either a constant
        /// value pair or a device reference, depending on MeterCondition.
        /// </summary>
        public virtual void ReadActionDataRange1Struct(ref BinaryReaderEx rw)
        {
            actionDataRange1StructNew.Dummy1 = rw.ReadInt32();
            actionDataRange1StructNew.Dummy2 = rw.ReadInt32();

            actionDataRange1StructNew.AdvancedDataPointer = rw.ReadInt32();

            actionDataRange1StructNew.Dummy3 = rw.ReadInt32();
            actionDataRange1StructNew.Dummy4 = rw.ReadByte();
            actionDataRange1StructNew.Dummy5 = rw.ReadByte();
            actionDataRange1StructNew.LayerFlg = rw.ReadByte();
            actionDataRange1StructNew.MeterCondition = rw.ReadByte();
            actionDataRange1StructNew.MeterType = rw.ReadByte();
            actionDataRange1StructNew.DataType = rw.ReadByte();

            actionDataRange1StructNew.PlateColor = rw.ReadByte();
            actionDataRange1StructNew.Dummy6 = rw.ReadByte();
            actionDataRange1StructNew.PasswordGroupDisplay = rw.ReadUShort();
            // Dummy7 holds two raw bytes that are written back as they are. Its Length is also
            // counted in CalActionDataRange1Struct.
            actionDataRange1StructNew.Dummy7 = new byte[2];
            actionDataRange1StructNew.Dummy7 = rw.ReadBytes(2);

            // Example: bits 0, 2 and 3 set with bit 1 clear selects two floats for each constant
            // value. Any other combination, for instance bit 1 set, selects two 32-bit unsigned
            // integers. Both forms occupy 8 bytes.
            bit0 = BitOperations.GetBitAtPosition(actionDataRange1StructNew.DataType, 0);
            bit1 = BitOperations.GetBitAtPosition(actionDataRange1StructNew.DataType, 1);
            bit2 = BitOperations.GetBitAtPosition(actionDataRange1StructNew.DataType, 2);
            bit3 = BitOperations.GetBitAtPosition(actionDataRange1StructNew.DataType, 3);

            // Bit 1 of MeterCondition clear means the maximum is stored as a constant pair in the
            // encoding chosen above. Bit 1 set means the maximum is a device reference read with
            // ReadDeviceData.
            if (!BitOperations.GetBitAtPosition(actionDataRange1StructNew.MeterCondition, 1))
            {
                if (bit0 && !bit1 && bit2 && bit3)
                {
                    actionDataRange1StructNew.Maximum.MaxData.FloatMaxValue[0] = rw.ReadSingle();
                    actionDataRange1StructNew.Maximum.MaxData.FloatMaxValue[1] = rw.ReadSingle();
                }
                else
                {
                    actionDataRange1StructNew.Maximum.MaxData.NonFloatMaxVal[0] = rw.ReadUInt32();
                    actionDataRange1StructNew.Maximum.MaxData.NonFloatMaxVal[1] = rw.ReadUInt32();
                }
            }
            else
            {
                // In the device case the constant pair is not present in the record; only the
                // device data is read and stored in MaxDeviceInfo.
                DEVICE_STRUCT maxDevInfo = new DEVICE_STRUCT();

                maxDevInfo = ReadDeviceData(rw);
                actionDataRange1StructNew.Maximum.MaxData.MaxDeviceInfo = maxDevInfo;
            }

            // Bit 0 of MeterCondition plays the same role for the minimum as bit 1 does for the
            // maximum.
            if (!BitOperations.GetBitAtPosition(actionDataRange1StructNew.MeterCondition, 0))
            {
                if (bit0 && !bit1 && bit2 && bit3)
                {
                    actionDataRange1StructNew.Minimum.MinData.FloatMinValue[0] = rw.ReadSingle();
                    actionDataRange1StructNew.Minimum.MinData.FloatMinValue[1] = rw.ReadSingle();
                }
                else
                {
                    actionDataRange1StructNew.Minimum.MinData.NonFloatMinVal[0] = rw.ReadUInt32();
                    actionDataRange1StructNew.Minimum.MinData.NonFloatMinVal[1] = rw.ReadUInt32();
                }
            }
            else
            {
                DEVICE_STRUCT minDevInfo = new DEVICE_STRUCT();

                minDevInfo = ReadDeviceData(rw);
                actionDataRange1StructNew.Minimum.MinData.MinDeviceInfo = minDevInfo;
            }
        }

        /// <summary>
        /// Reads flange geometry and library references. The two library counts read last decide
        /// how many layer records ReadLayerData consumes.
        /// </summary>
        public virtual void ReadFlangeDataRange(ref BinaryReaderEx rw)
        {
            flangeDataStruct.StructureSize = rw.ReadByte();
            flangeDataStruct.ArrDummy[0] = rw.ReadByte();
            flangeDataStruct.ArrDummy[1] = rw.ReadByte();
            flangeDataStruct.ArrDummy[2] = rw.ReadByte();
            flangeDataStruct.Width = rw.ReadShort();
            flangeDataStruct.Height = rw.ReadShort();
            flangeDataStruct.PartsLibraryID = rw.ReadShort();
            flangeDataStruct.ArrDummy2[0] = rw.ReadShort();

            flangeDataStruct.KindOFFLibrary = rw.ReadByte();
            flangeDataStruct.KindONLibrary = rw.ReadByte();
            flangeDataStruct.OffLibraryNo = rw.ReadByte();
            flangeDataStruct.OnLibraryNo = rw.ReadByte();
            // Example: OffLibraryNo 2 and OnLibraryNo 1 make CalFrangeDataStruct count three
            // LAYERDATA_STRUCT sizes, matching what is read here.
            ReadLayerData(ref rw, flangeDataStruct.OffLibraryNo, flangeDataStruct.OnLibraryNo);
        }

        /// <summary>
        /// Reads the scale block, the label block and the second scale text block. The scale
        /// maximum and minimum follow the same MeterCondition bits and cached DataType flags as the
        /// action data.
        /// </summary>
        public virtual void ReadScaleAndLabelDataRange(ref BinaryReaderEx rw)
        {
            scaleDataStruct.TotalByte = rw.ReadShort();
            scaleDataStruct.DisplayScale = rw.ReadByte();
            scaleDataStruct.NoOfMajorDivision = rw.ReadByte();

            scaleDataStruct.NoOfSubDivision = rw.ReadByte();
            scaleDataStruct.ScaleColor = rw.ReadByte();
            scaleDataStruct.TextSize = rw.ReadByte();
            scaleDataStruct.RevisionNo = rw.ReadByte();

            // The value pair here is governed by the MeterCondition read earlier in
            // ReadActionDataRange1Struct, so that method must have run first.
            if (!BitOperations.GetBitAtPosition(actionDataRange1StructNew.MeterCondition, 1))
            {
                if (bit0 && !bit1 && bit2 && bit3)
                {
                    scaleDataStruct.MaxStruct.MaxData.FloatMaxValue[0] = rw.ReadSingle();
                    scaleDataStruct.MaxStruct.MaxData.FloatMaxValue[1] = rw.ReadSingle();
                }
                else
                {
                    scaleDataStruct.MaxStruct.MaxData.NonFloatMaxVal[0] = rw.ReadUInt32();
                    scaleDataStruct.MaxStruct.MaxData.NonFloatMaxVal[1] = rw.ReadUInt32();
                }
            }
            else
            {
                // When the maximum comes from a device, the 8 bytes still occupy the record but
                // are discarded here. WriteScaleAndLabelDataRange writes zeros in their place, so
                // this section keeps the same length either way.
                rw.ReadUInt32();
                rw.ReadUInt32();
            }

            if (!BitOperations.GetBitAtPosition(actionDataRange1StructNew.MeterCondition, 0))
            {
                if (bit0 && !bit1 && bit2 && bit3)
                {
                    scaleDataStruct.MinStruct.MinData.FloatMinValue[0] = rw.ReadSingle();
                    scaleDataStruct.MinStruct.MinData.FloatMinValue[1] = rw.ReadSingle();
                }
                else
                {
                    scaleDataStruct.MinStruct.MinData.NonFloatMinVal[0] = rw.ReadUInt32();
                    scaleDataStruct.MinStruct.MinData.NonFloatMinVal[1] = rw.ReadUInt32();
                }
            }
            else
            {
                // The same skip of 8 bytes applies to the minimum when bit 0 of MeterCondition is
                // set.
                rw.ReadUInt32();
                rw.ReadUInt32();
            }

            // Grid type, grid colour, label count and one dummy byte close the scale block.
            scaleDataStruct.GridType = rw.ReadByte();
            scaleDataStruct.GridColor = rw.ReadByte();
            scaleDataStruct.NoOfLabel = rw.ReadByte();
            scaleDataStruct.Dummy2 = rw.ReadByte();

            // The label block is read field by field in file order. Dummy fields are kept so they
            // can be written back unchanged.
            labelDataStruct.TotalByte = rw.ReadShort();
            labelDataStruct.DisplayPosition = rw.ReadByte();
            labelDataStruct.Justification = rw.ReadByte();
            labelDataStruct.ArrDummy[0] = rw.ReadByte();
            labelDataStruct.ArrDummy[1] = rw.ReadByte();
            labelDataStruct.ArrDummy[2] = rw.ReadByte();
            labelDataStruct.ArrDummy[3] = rw.ReadByte();
            labelDataStruct.Dummy1 = rw.ReadShort();
            labelDataStruct.Dummy2 = rw.ReadShort();
            labelDataStruct.LabelColor = rw.ReadByte();
            labelDataStruct.Dummy3 = rw.ReadByte();
            labelDataStruct.Dummy4 = rw.ReadByte();
            labelDataStruct.Size = rw.ReadByte();
            labelDataStruct.FontType = rw.ReadByte();
            labelDataStruct.Dummy5 = rw.ReadByte();
            labelDataStruct.Dummy6 = rw.ReadByte();
            labelDataStruct.Dummy7 = rw.ReadByte();
            labelDataStruct.Dummy8 = rw.ReadByte();
            labelDataStruct.Dummy9 = rw.ReadByte();
            labelDataStruct.Rotation = rw.ReadByte();
            labelDataStruct.Dummy10 = rw.ReadByte();
            labelDataStruct.SwitchLanguage = rw.ReadByte();
            labelDataStruct.Dummy11 = rw.ReadByte();
            labelDataStruct.TextID = rw.ReadShort();

            // The first two shorts are read into Dummy1 and Dummy2 and then replaced by the next
            // two, so only the second pair is kept. The writer puts two zero shorts in the first
            // pair's place.
            scaleData2Struct.Dummy1 = rw.ReadShort();
            scaleData2Struct.Dummy2 = rw.ReadShort();
            scaleData2Struct.Dummy1 = rw.ReadShort();
            scaleData2Struct.Dummy2 = rw.ReadShort();
            scaleData2Struct.ColorId = rw.ReadByte();
            scaleData2Struct.Dummy3 = rw.ReadByte();
            scaleData2Struct.Dummy4 = rw.ReadByte();
            scaleData2Struct.Size = rw.ReadByte();
            scaleData2Struct.FontType = rw.ReadByte();
            scaleData2Struct.Style = rw.ReadByte();
            scaleData2Struct.HightMagnify = rw.ReadByte();
            scaleData2Struct.WidthMagnify = rw.ReadByte();
            scaleData2Struct.Dummy5 = rw.ReadByte();
            scaleData2Struct.AlignText = rw.ReadByte();
            scaleData2Struct.Rotation = rw.ReadByte();
            scaleData2Struct.Dummy6 = rw.ReadByte();
            scaleData2Struct.FloatingDigits = rw.ReadByte();
            scaleData2Struct.Digits = rw.ReadByte();
            scaleData2Struct.SuppressZeros = rw.ReadByte();
            scaleData2Struct.Dummy7 = rw.ReadByte();
            scaleData2Struct.Dummy8 = rw.ReadInt32();
        }

        /// <summary>
        /// Reads the range header and then one entry per division. The list is replaced on every
        /// call, so a division count of zero leaves an empty list and reads nothing more.
        /// </summary>
        public virtual void ReadRangeDataRange(ref BinaryReaderEx rw)
        {
            rangeDataStruct.TotalByte = rw.ReadShort();
            rangeDataStruct.DisplayRange = rw.ReadByte();
            rangeDataStruct.NoOfDivision = rw.ReadByte();

            arrRangeData = new System.Collections.Generic.List<RANGEDATA_STRUCT2>();

            for (int iLoopVar = 0; iLoopVar < rangeDataStruct.NoOfDivision; iLoopVar++)
            {
                arrRangeData.Add(new RANGEDATA_STRUCT2(true));

                arrRangeData[iLoopVar].RangeColor = rw.ReadByte();
                arrRangeData[iLoopVar].ArrDummy[0] = rw.ReadByte();
                arrRangeData[iLoopVar].ArrDummy[1] = rw.ReadByte();
                arrRangeData[iLoopVar].ArrDummy[2] = rw.ReadByte();

                // The last division's boundary is governed by MeterCondition bit 1, the same bit
                // as the maximum. Division i otherwise uses bit i+2. Example with three divisions:
                // division 0 uses bit 2, division 1 uses bit 3, and division 2 uses bit 1. A clear
                // bit means a constant pair and a set bit means a device reference.
                if (((iLoopVar == rangeDataStruct.NoOfDivision - 1) && (!(BitOperations.GetBitAtPosition(actionDataRange1StructNew.MeterCondition, 1)))) || ((iLoopVar != rangeDataStruct.NoOfDivision - 1) && (!(BitOperations.GetBitAtPosition(actionDataRange1StructNew.MeterCondition, iLoopVar + 2)))))
                {
                    if (bit0 && !bit1 && bit2 && bit3)
                    {
                        arrRangeData[iLoopVar].BoundryValue.MinData.FloatMinValue[0] = rw.ReadSingle();
                        arrRangeData[iLoopVar].BoundryValue.MinData.FloatMinValue[1] = rw.ReadSingle();
                    }
                    else
                    {
                        arrRangeData[iLoopVar].BoundryValue.MinData.NonFloatMinVal[0] = rw.ReadUInt32();
                        arrRangeData[iLoopVar].BoundryValue.MinData.NonFloatMinVal[1] = rw.ReadUInt32();
                    }
                }
                else
                {
                    // The device reference is stored in MinDeviceInfo of the boundary value, the
                    // field WriteRangeDataRange writes in the device case.
                    DEVICE_STRUCT boundaryDeviceStruct = new DEVICE_STRUCT();

                    boundaryDeviceStruct = ReadDeviceData(rw);                    
                    arrRangeData[iLoopVar].BoundryValue.MinData.MinDeviceInfo = boundaryDeviceStruct;
                }
            }
        }

        /// <summary>
        /// Old files keep the layer flag in the inherited structure. For 1.8.0 files the enum value
        /// is stored as a byte in LayerFlg of the new struct, which is the field
        /// WriteActionDataRange1Struct writes for them.
        /// </summary>
        public override void UpdateLayerOrder(LayerOrderFrontBackBase layer)
        {
            if (Helper.CompareVersion(oldVersionNo, "1.8.0") == WNVManagerConstants.VersionCompareResult.IsLess)
            {
                base.UpdateLayerOrder(layer);
                return;
            }

            actionDataRange1StructNew.LayerFlg = (byte)layer;
        }

        /// <summary>
        /// Mirrors UpdateLayerOrder by reading from whichever structure holds the flag for this
        /// version. The enum is rebuilt from the stored byte.
        /// </summary>
        public override LayerOrderFrontBackBase GetLayerOrder()
        {
            if (Helper.CompareVersion(oldVersionNo, "1.8.0") == WNVManagerConstants.VersionCompareResult.IsLess)
                return base.GetLayerOrder();

            return (LayerOrderFrontBackBase)actionDataRange1StructNew.LayerFlg;
        }
        /// <summary>
        /// Writes the part data.
        /// </summary>
        /// <param name="bw"></param>
        public override void WriteData(BinaryWriterEx bw)
        {
            // WriteData always emits the 1.8.0 layout, also for files older than 1.8.0. The
            // section writers choose whether the old or new structures supply the values. The
            // AdvancedDataPointer written is the one last stored by GetSize, or the value read
            // from the file.
            WriteHeaderRange(ref bw);     //Wwriting Header
            WriteActionDataRange1Struct(ref bw); //Writing ActionDataRange1

            // The reference device is written at the same position ReadDataRange reads it, between
            // the action data and the needle points.
            WriteDeviceData(ref bw, referenceDeviceStruct);

            bw.WriteShort(actionDataRange2Struct.MeterPoint1X);
            bw.WriteShort(actionDataRange2Struct.MeterPoint1Y);
            bw.WriteShort(actionDataRange2Struct.MeterPoint2X);
            bw.WriteShort(actionDataRange2Struct.MeterPoint2Y);
            bw.WriteByte(actionDataRange2Struct.NeedleColor);
            bw.WriteByte(actionDataRange2Struct.NeedleID);
            bw.WriteByte(actionDataRange2Struct.Dummy2);
            bw.WriteByte(actionDataRange2Struct.Dummy3);

            // These three writers must follow WriteActionDataRange1Struct, which refreshes bit0 to
            // bit3 for the struct that matches this version.
            WriteFlangeDataRange(ref bw);
            WriteScaleAndLabelDataRange(ref bw);
            WriteRangeDataRange(ref bw);
        }

        /// <summary>
        /// Writes the common part header, a fixed block, the meter header, the part name and the
        /// comment.
        /// </summary>
        public virtual void WriteHeaderRange(ref BinaryWriterEx bw)
        {
            bw.WriteByte(baseHeaderRangeStruct.m_byHeaderSize);
            bw.WriteByte(baseHeaderRangeStruct.m_byPartID);
            bw.WriteShort(baseHeaderRangeStruct.m_nPartNo);
            bw.WriteInt(baseHeaderRangeStruct.m_iDummy1);
            bw.WriteInt(baseHeaderRangeStruct.m_iDummy2);
            // The byte 122 followed by eleven zero bytes forms a fixed 12-byte block. It sits at
            // the position where ReadHeaderRange reads trigger data. GetSize also adds a constant
            // 12 outside the computed pointer.
            bw.WriteByte(122);
            bw.WriteByte(0);
            bw.WriteByte(0);
            bw.WriteByte(0);
            bw.WriteByte(0);
            bw.WriteByte(0);
            bw.WriteByte(0);
            bw.WriteByte(0);
            bw.WriteByte(0);
            bw.WriteByte(0);
            bw.WriteByte(0);
            bw.WriteByte(0);

            bw.WriteByte(meterHeaderRangeStruct.HeaderSize);
            bw.WriteByte(meterHeaderRangeStruct.PartID);
            bw.WriteShort(meterHeaderRangeStruct.PartNo);
            bw.WriteShort(meterHeaderRangeStruct.CurrentMode);
            bw.WriteShort(meterHeaderRangeStruct.RevisionNo);
            bw.WriteByte(meterHeaderRangeStruct.PlateColor);

            // This uses the same alignment argument as ReadHeaderRange and
            // CalculateAdvancedDataPointer, so the name's padding matches on read and in the size.
            int fourMultipleStringSize = Marshal.SizeOf(meterHeaderRangeStruct.PlateColor);
            bw.Write4nAlignmentString(m_sPartsName, fourMultipleStringSize);
            bw.WriteString(m_sComment);
        }

        /// <summary>
        /// For older files most fixed fields come from the inherited struct. AdvancedDataPointer,
        /// Dummy6, PasswordGroupDisplay and Dummy7 have no old counterpart here and are taken from
        /// the new struct. For 1.8.0 files every field comes from the new struct.
        /// </summary>
        public virtual void WriteActionDataRange1Struct(ref BinaryWriterEx bw)
        {
            if (Helper.CompareVersion(oldVersionNo, "1.8.0") == WNVManagerConstants.VersionCompareResult.IsLess)
            {
                bw.WriteInt(actionDataRange1Struct.Dummy1);
                bw.WriteInt(actionDataRange1Struct.Dummy2);
                bw.WriteInt(actionDataRange1StructNew.AdvancedDataPointer);
                bw.WriteInt(actionDataRange1Struct.Dummy3);
                bw.WriteByte(actionDataRange1Struct.Dummy4);
                bw.WriteByte(actionDataRange1Struct.Dummy5);
                bw.WriteByte(actionDataRange1Struct.LayerFlg);
                bw.WriteByte(actionDataRange1Struct.MeterCondition);
                bw.WriteByte(actionDataRange1Struct.MeterType);
                bw.WriteByte(actionDataRange1Struct.DataType);

                bw.WriteByte(actionDataRange1Struct.PlateColor);
                bw.WriteByte(actionDataRange1StructNew.Dummy6);
                bw.WriteUShort(actionDataRange1StructNew.PasswordGroupDisplay);
                bw.Write(actionDataRange1StructNew.Dummy7);

                // The DataType bits are recomputed from the struct being written. This makes the
                // scale and range writers that follow encode their value pairs with the same
                // DataType.
                bit0 = BitOperations.GetBitAtPosition(actionDataRange1Struct.DataType, 0);
                bit1 = BitOperations.GetBitAtPosition(actionDataRange1Struct.DataType, 1);
                bit2 = BitOperations.GetBitAtPosition(actionDataRange1Struct.DataType, 2);
                bit3 = BitOperations.GetBitAtPosition(actionDataRange1Struct.DataType, 3);

                // This follows the same rule as reading: MeterCondition bit 1 clear writes the
                // maximum as a float or integer pair, and bit 1 set writes its device reference.
                if (!BitOperations.GetBitAtPosition(actionDataRange1Struct.MeterCondition, 1))
                {
                    if (bit0 && !bit1 && bit2 && bit3)
                    {
                        bw.WriteFloat(actionDataRange1Struct.Maximum.MaxData.FloatMaxValue[0]);
                        bw.WriteFloat(actionDataRange1Struct.Maximum.MaxData.FloatMaxValue[1]);
                    }
                    else
                    {
                        bw.WriteUInt(actionDataRange1Struct.Maximum.MaxData.NonFloatMaxVal[0]);
                        bw.WriteUInt(actionDataRange1Struct.Maximum.MaxData.NonFloatMaxVal[1]);
                    }
                }
                else
                {
                    WriteDeviceData(ref bw, actionDataRange1Struct.Maximum.MaxData.MaxDeviceInfo);
                }

                // Bit 0 of the old MeterCondition selects between a pair and a device reference
                // for the minimum.
                if (!BitOperations.GetBitAtPosition(actionDataRange1Struct.MeterCondition, 0))
                {
                    if (bit0 && !bit1 && bit2 && bit3)
                    {
                        bw.WriteFloat(actionDataRange1Struct.Minimum.MinData.FloatMinValue[0]);
                        bw.WriteFloat(actionDataRange1Struct.Minimum.MinData.FloatMinValue[1]);
                    }
                    else
                    {
                        bw.WriteUInt(actionDataRange1Struct.Minimum.MinData.NonFloatMinVal[0]);
                        bw.WriteUInt(actionDataRange1Struct.Minimum.MinData.NonFloatMinVal[1]);
                    }
                }
                else
                {
                    WriteDeviceData(ref bw, actionDataRange1Struct.Minimum.MinData.MinDeviceInfo);
                }
            }
            else
            {
                // For 1.8.0 files, every field, including LayerFlg set by UpdateLayerOrder, comes
                // from actionDataRange1StructNew.
                bw.WriteInt(actionDataRange1StructNew.Dummy1);
                bw.WriteInt(actionDataRange1StructNew.Dummy2);
                bw.WriteInt(actionDataRange1StructNew.AdvancedDataPointer);
                bw.WriteInt(actionDataRange1StructNew.Dummy3);
                bw.WriteByte(actionDataRange1StructNew.Dummy4);
                bw.WriteByte(actionDataRange1StructNew.Dummy5);
                bw.WriteByte(actionDataRange1StructNew.LayerFlg);
                bw.WriteByte(actionDataRange1StructNew.MeterCondition);
                bw.WriteByte(actionDataRange1StructNew.MeterType);
                bw.WriteByte(actionDataRange1StructNew.DataType);

                bw.WriteByte(actionDataRange1StructNew.PlateColor);
                bw.WriteByte(actionDataRange1StructNew.Dummy6);
                bw.WriteUShort(actionDataRange1StructNew.PasswordGroupDisplay);
                bw.Write(actionDataRange1StructNew.Dummy7);

                // The bits are refreshed from the new DataType, which may differ from the value
                // read if the struct was edited since.
                bit0 = BitOperations.GetBitAtPosition(actionDataRange1StructNew.DataType, 0);
                bit1 = BitOperations.GetBitAtPosition(actionDataRange1StructNew.DataType, 1);
                bit2 = BitOperations.GetBitAtPosition(actionDataRange1StructNew.DataType, 2);
                bit3 = BitOperations.GetBitAtPosition(actionDataRange1StructNew.DataType, 3);

                if (!BitOperations.GetBitAtPosition(actionDataRange1StructNew.MeterCondition, 1))
                {
                    if (bit0 && !bit1 && bit2 && bit3)
                    {
                        bw.WriteFloat(actionDataRange1StructNew.Maximum.MaxData.FloatMaxValue[0]);
                        bw.WriteFloat(actionDataRange1StructNew.Maximum.MaxData.FloatMaxValue[1]);
                    }
                    else
                    {
                        bw.WriteUInt(actionDataRange1StructNew.Maximum.MaxData.NonFloatMaxVal[0]);
                        bw.WriteUInt(actionDataRange1StructNew.Maximum.MaxData.NonFloatMaxVal[1]);
                    }
                }
                else
                {
                    WriteDeviceData(ref bw, actionDataRange1StructNew.Maximum.MaxData.MaxDeviceInfo);
                }

                if (!BitOperations.GetBitAtPosition(actionDataRange1StructNew.MeterCondition, 0))
                {
                    if (bit0 && !bit1 && bit2 && bit3)
                    {
                        bw.WriteFloat(actionDataRange1StructNew.Minimum.MinData.FloatMinValue[0]);
                        bw.WriteFloat(actionDataRange1StructNew.Minimum.MinData.FloatMinValue[1]);
                    }
                    else
                    {
                        bw.WriteUInt(actionDataRange1StructNew.Minimum.MinData.NonFloatMinVal[0]);
                        bw.WriteUInt(actionDataRange1StructNew.Minimum.MinData.NonFloatMinVal[1]);
                    }
                }
                else
                {
                    WriteDeviceData(ref bw, actionDataRange1StructNew.Minimum.MinData.MinDeviceInfo);
                }
            }          
        }

        public virtual void WriteFlangeDataRange(ref BinaryWriterEx bw)
        {
            bw.WriteByte(flangeDataStruct.StructureSize);
            bw.WriteByte(flangeDataStruct.ArrDummy[0]);
            bw.WriteByte(flangeDataStruct.ArrDummy[1]);
            bw.WriteByte(flangeDataStruct.ArrDummy[2]);
            bw.WriteShort(flangeDataStruct.Width);
            bw.WriteShort(flangeDataStruct.Height);
            bw.WriteShort(flangeDataStruct.PartsLibraryID);
            bw.WriteShort(flangeDataStruct.ArrDummy2[0]);

            bw.WriteByte(flangeDataStruct.KindOFFLibrary);
            bw.WriteByte(flangeDataStruct.KindONLibrary);
            bw.WriteByte(flangeDataStruct.OffLibraryNo);
            bw.WriteByte(flangeDataStruct.OnLibraryNo);
            WriteLayerData(ref bw, flangeDataStruct.OffLibraryNo, flangeDataStruct.OnLibraryNo);
        }

        /// <summary>
        /// Writes the scale, label and second scale text blocks. The MeterCondition that decides
        /// between value pairs and zero filler is taken from the struct matching the version.
        /// </summary>
        public virtual void WriteScaleAndLabelDataRange(ref BinaryWriterEx bw)
        {
            byte meterConditionData = 0;

            if (Helper.CompareVersion(oldVersionNo, "1.8.0") == WNVManagerConstants.VersionCompareResult.IsLess)
                meterConditionData = actionDataRange1Struct.MeterCondition;
            else
                meterConditionData = actionDataRange1StructNew.MeterCondition;

            bw.WriteShort(scaleDataStruct.TotalByte);
            bw.WriteByte(scaleDataStruct.DisplayScale);
            bw.WriteByte(scaleDataStruct.NoOfMajorDivision);

            bw.WriteByte(scaleDataStruct.NoOfSubDivision);
            bw.WriteByte(scaleDataStruct.ScaleColor);
            bw.WriteByte(scaleDataStruct.TextSize);
            bw.WriteByte(scaleDataStruct.RevisionNo);

            // If the scale maximum is stored, it uses the DataType bits cached by
            // WriteActionDataRange1Struct.
            if (!BitOperations.GetBitAtPosition(meterConditionData, 1))
            {
                if (bit0 && !bit1 && bit2 && bit3)
                {
                    bw.WriteFloat(scaleDataStruct.MaxStruct.MaxData.FloatMaxValue[0]);                    
                    bw.WriteFloat(scaleDataStruct.MaxStruct.MaxData.FloatMaxValue[1]);
                }
                else
                {
                    bw.WriteUInt(scaleDataStruct.MaxStruct.MaxData.NonFloatMaxVal[0]);                    
                    bw.WriteUInt(scaleDataStruct.MaxStruct.MaxData.NonFloatMaxVal[1]);
                }
            }
            else
            {
                // Zero filler keeps the 8-byte slot when the maximum comes from a device.
                // ReadScaleAndLabelDataRange skips these bytes.
                bw.WriteUInt(0);
                bw.WriteUInt(0);
            }

            if (!BitOperations.GetBitAtPosition(meterConditionData, 0))
            {
                if (bit0 && !bit1 && bit2 && bit3)
                {
                    bw.WriteFloat(scaleDataStruct.MinStruct.MinData.FloatMinValue[0]);                    
                    bw.WriteFloat(scaleDataStruct.MinStruct.MinData.FloatMinValue[1]);
                }
                else
                {
                    bw.WriteUInt(scaleDataStruct.MinStruct.MinData.NonFloatMinVal[0]);                    
                    bw.WriteUInt(scaleDataStruct.MinStruct.MinData.NonFloatMinVal[1]);
                }
            }
            else
            {
                // The minimum's slot is filled the same way when bit 0 is set.
                bw.WriteUInt(0);
                bw.WriteUInt(0);
            }

            bw.WriteByte(scaleDataStruct.GridType);
            bw.WriteByte(scaleDataStruct.GridColor);
            bw.WriteByte(scaleDataStruct.NoOfLabel);
            bw.WriteByte(scaleDataStruct.Dummy2);

            bw.WriteShort(labelDataStruct.TotalByte);
            bw.WriteByte(labelDataStruct.DisplayPosition);
            bw.WriteByte(labelDataStruct.Justification);
            bw.WriteByte(labelDataStruct.ArrDummy[0]);
            bw.WriteByte(labelDataStruct.ArrDummy[1]);
            bw.WriteByte(labelDataStruct.ArrDummy[2]);
            bw.WriteByte(labelDataStruct.ArrDummy[3]);
            bw.WriteShort(labelDataStruct.Dummy1);
            bw.WriteShort(labelDataStruct.Dummy2);
            bw.WriteByte(labelDataStruct.LabelColor);
            bw.WriteByte(labelDataStruct.Dummy3);
            bw.WriteByte(labelDataStruct.Dummy4);
            bw.WriteByte(labelDataStruct.Size);
            bw.WriteByte(labelDataStruct.FontType);
            bw.WriteByte(labelDataStruct.Dummy5);
            bw.WriteByte(labelDataStruct.Dummy6);
            bw.WriteByte(labelDataStruct.Dummy7);
            bw.WriteByte(labelDataStruct.Dummy8);
            bw.WriteByte(labelDataStruct.Dummy9);
            bw.WriteByte(labelDataStruct.Rotation);
            bw.WriteByte(labelDataStruct.Dummy10);
            bw.WriteByte(labelDataStruct.SwitchLanguage);
            bw.WriteByte(labelDataStruct.Dummy11);
            bw.WriteShort(labelDataStruct.TextID);

            // Two zero shorts stand in for the pair that ReadScaleAndLabelDataRange discards,
            // followed by Dummy1 and Dummy2.
            bw.WriteShort(0);
            bw.WriteShort(0);
            bw.WriteShort(scaleData2Struct.Dummy1);
            bw.WriteShort(scaleData2Struct.Dummy2);
            bw.WriteByte(scaleData2Struct.ColorId);
            bw.WriteByte(scaleData2Struct.Dummy3);
            bw.WriteByte(scaleData2Struct.Dummy4);
            bw.WriteByte(scaleData2Struct.Size);
            bw.WriteByte(scaleData2Struct.FontType);
            bw.WriteByte(scaleData2Struct.Style);
            bw.WriteByte(scaleData2Struct.HightMagnify);
            bw.WriteByte(scaleData2Struct.WidthMagnify);
            bw.WriteByte(scaleData2Struct.Dummy5);
            bw.WriteByte(scaleData2Struct.AlignText);
            bw.WriteByte(scaleData2Struct.Rotation);
            bw.WriteByte(scaleData2Struct.Dummy6);
            bw.WriteByte(scaleData2Struct.FloatingDigits);
            bw.WriteByte(scaleData2Struct.Digits);
            bw.WriteByte(scaleData2Struct.SuppressZeros);
            bw.WriteByte(scaleData2Struct.Dummy7);
            bw.WriteInt(scaleData2Struct.Dummy8);
        }

        /// <summary>
        /// Writes the range header and one entry per division. arrRangeData must hold at least
        /// NoOfDivision entries, because the loop runs on the count byte rather than the list size.
        /// </summary>
        public virtual void WriteRangeDataRange(ref BinaryWriterEx bw)
        {
            byte meterConditionData = 0;

            if (Helper.CompareVersion(oldVersionNo, "1.8.0") == WNVManagerConstants.VersionCompareResult.IsLess)
                meterConditionData = actionDataRange1Struct.MeterCondition;
            else
                meterConditionData = actionDataRange1StructNew.MeterCondition;

            bw.WriteShort(rangeDataStruct.TotalByte);
            bw.WriteByte(rangeDataStruct.DisplayRange);
            bw.WriteByte(rangeDataStruct.NoOfDivision);

            Boolean cond = false;

            for (int iLoopVar = 0; iLoopVar < rangeDataStruct.NoOfDivision; iLoopVar++)
            {
                bw.WriteByte(arrRangeData[iLoopVar].RangeColor);
                bw.WriteByte(arrRangeData[iLoopVar].ArrDummy[0]);
                bw.WriteByte(arrRangeData[iLoopVar].ArrDummy[1]);
                bw.WriteByte(arrRangeData[iLoopVar].ArrDummy[2]);

                // This uses the same bit selection as ReadRangeDataRange: bit 1 for the last
                // division, and bit i+2 for division i otherwise.
                if (iLoopVar == rangeDataStruct.NoOfDivision - 1)
                    cond = !BitOperations.GetBitAtPosition(meterConditionData, 1);
                else
                    cond = !BitOperations.GetBitAtPosition(meterConditionData, iLoopVar + 2);

                if (cond)
                {
                    if (bit0 && !bit1 && bit2 && bit3)
                    {
                        bw.WriteFloat(arrRangeData[iLoopVar].BoundryValue.MinData.FloatMinValue[0]);
                        bw.WriteFloat(arrRangeData[iLoopVar].BoundryValue.MinData.FloatMinValue[1]);
                    }
                    else
                    {
                        bw.WriteUInt(arrRangeData[iLoopVar].BoundryValue.MinData.NonFloatMinVal[0]);
                        bw.WriteUInt(arrRangeData[iLoopVar].BoundryValue.MinData.NonFloatMinVal[1]);
                    }
                }
                else
                {
                    // In the device case only MinDeviceInfo is written, and no value pair is
                    // written.
                    WriteDeviceData(ref bw, arrRangeData[iLoopVar].BoundryValue.MinData.MinDeviceInfo);
                }
            }
        }

        /// <summary>
        /// The size is GetBaseSize plus 12, plus the advanced data pointer, plus the scale and
        /// range TotalByte values. The two TotalByte values are used as stored and are not
        /// recomputed from content. As a side effect the fresh pointer is stored in the new struct,
        /// so calling GetSize before WriteData makes the written pointer match the current data.
        /// </summary>
        public override uint GetSize()
        {
            actionDataRange1StructNew.AdvancedDataPointer = (int)CalculateAdvancedDataPointer();
            return GetBaseSize()
                + 12
                + (uint)(actionDataRange1StructNew.AdvancedDataPointer
                 + scaleDataStruct.TotalByte
                 + rangeDataStruct.TotalByte);
        }

        /// <summary>
        /// Sums the sizes of everything from the meter header through the flange section, and the
        /// result becomes AdvancedDataPointer. With the byte and short fields as read, the five
        /// fixed header fields contribute 1+1+2+2+2 = 8. The name's alignment pad, the aligned
        /// comment, the action data, both device structures and the flange follow.
        /// </summary>
        private int CalculateAdvancedDataPointer()
        {
            int fourMultipleStringSize = 0;
            int dataSize = 0;

            fourMultipleStringSize = Marshal.SizeOf(meterHeaderRangeStruct.PlateColor);

            dataSize = Marshal.SizeOf(meterHeaderRangeStruct.HeaderSize)
                      + Marshal.SizeOf(meterHeaderRangeStruct.PartID)
                      + Marshal.SizeOf(meterHeaderRangeStruct.PartNo)
                      + Marshal.SizeOf(meterHeaderRangeStruct.CurrentMode)
                      + Marshal.SizeOf(meterHeaderRangeStruct.RevisionNo)
                      + Helper.GetSpecial4nAlignmentPad(m_sPartsName, fourMultipleStringSize)
                      + Helper.Get4nAlignedTextLength(m_sComment)

                      + CalActionDataRange1Struct()
                      + Marshal.SizeOf(referenceDeviceStruct)

                      + Marshal.SizeOf(actionDataRange2Struct)
                      + CalFrangeDataStruct();
            return dataSize;
        }

        /// <summary>
        /// Counts the fixed action fields plus the sizes of both device structures, whatever
        /// MeterCondition says. With the field types as read, the fixed part is 16 (four ints) + 6
        /// + 2 + 2 (PasswordGroupDisplay) + Dummy7.Length (2 after a read) = 28.
        /// </summary>
        private int CalActionDataRange1Struct()
        {
            int dataSize = Marshal.SizeOf(actionDataRange1StructNew.Dummy1)
                      + Marshal.SizeOf(actionDataRange1StructNew.Dummy2)

                      + Marshal.SizeOf(actionDataRange1StructNew.AdvancedDataPointer)

                      + Marshal.SizeOf(actionDataRange1StructNew.Dummy3)
                      + Marshal.SizeOf(actionDataRange1StructNew.Dummy4)
                      + Marshal.SizeOf(actionDataRange1StructNew.Dummy5)
                      + Marshal.SizeOf(actionDataRange1StructNew.LayerFlg)
                      + Marshal.SizeOf(actionDataRange1StructNew.MeterCondition)
                      + Marshal.SizeOf(actionDataRange1StructNew.MeterType)
                      + Marshal.SizeOf(actionDataRange1StructNew.DataType)

                      + Marshal.SizeOf(actionDataRange1StructNew.PlateColor)
                      + Marshal.SizeOf(actionDataRange1StructNew.Dummy6)
                      + Marshal.SizeOf(actionDataRange1StructNew.PasswordGroupDisplay)
                      + actionDataRange1StructNew.Dummy7.Length

            + Marshal.SizeOf(actionDataRange1StructNew.Minimum.MinData.MinDeviceInfo)

            + Marshal.SizeOf(actionDataRange1StructNew.Maximum.MaxData.MaxDeviceInfo);

            return dataSize;
        }

        /// <summary>
        /// Each ArrDummy2 element counts as 2 bytes, the width of the short read per element. One
        /// LAYERDATA_STRUCT size is added per off and per on library. Example: with OffLibraryNo 0
        /// and OnLibraryNo 0 no layer records are counted, matching what ReadLayerData is asked to
        /// read.
        /// </summary>
        private int CalFrangeDataStruct()
        {
            int dataSize = Marshal.SizeOf(flangeDataStruct.StructureSize)
                      + flangeDataStruct.ArrDummy.Length
                      + Marshal.SizeOf(flangeDataStruct.Width)
                      + Marshal.SizeOf(flangeDataStruct.Height)
                      + Marshal.SizeOf(flangeDataStruct.PartsLibraryID)
                      + 2 * flangeDataStruct.ArrDummy2.Length
                      + Marshal.SizeOf(flangeDataStruct.KindOFFLibrary)
                      + Marshal.SizeOf(flangeDataStruct.KindONLibrary)
                      + Marshal.SizeOf(flangeDataStruct.OffLibraryNo)
                      + Marshal.SizeOf(flangeDataStruct.OnLibraryNo)

                      + flangeDataStruct.OffLibraryNo * Marshal.SizeOf(typeof(LayerDataCDC.LAYERDATA_STRUCT))
                      + flangeDataStruct.OnLibraryNo * Marshal.SizeOf(typeof(LayerDataCDC.LAYERDATA_STRUCT));
            return dataSize;
        }

    }
}

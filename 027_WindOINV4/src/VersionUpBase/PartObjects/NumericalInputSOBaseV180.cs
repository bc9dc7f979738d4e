/*
 * Reads, writes and sizes the primary data-range block and the minimum and maximum value unions of
 * a numerical input part. Each version-gated method picks either the older struct or
 * primaryDataRangeStructNew by comparing the version captured at construction against 1.8.0.
 * Because oldVersionNo is set only in the constructor, every such method takes the same branch for
 * the life of an instance. The union readers cache the DisplayTypeDataType byte of the primary
 * struct in displayTypeDataTypeTemp, and the union writers reuse that cached byte. So the primary
 * struct should be read before the unions, and the unions read before they are written. Both write
 * branches emit the same 32-byte layout, which GetSizeofPrimaryDataRangeStruct reports.
 */
using System;
using System.Runtime.InteropServices;
using WindOINV3.Common;
using WindOINV3.Common.Enums;
using WindOINV3.Common.HelperClasses;
using WindOINV4.VersionUpBase.Core;

namespace WindOINV4.VersionUpBase.PartObjects
{
    /// <summary>
    /// Class <see cref="NumericalInputSOBaseV180"/>.
    /// </summary>
    public class NumericalInputSOBaseV180 : NumericalInputSOBase
    {
        #region Variable declarations

        /// <summary> Primary Data Range Struct New 印字データレンジ用構造体New <see cref="PRIMARYDATARANGE_STRUCT_NEW"/> </summary>
        protected PRIMARYDATARANGE_STRUCT_NEW primaryDataRangeStructNew;

        /// <summary> Old V Version 旧バージョン <see cref="string"/> </summary>
        protected string oldVersionNo;

        /// <summary> Display Type Data Type Temp <see cref="byte"/> </summary>
        protected byte displayTypeDataTypeTemp;

        #endregion

        #region Constructor and Destructor

        /// <summary> Initializes a new instance of the <see cref="NumericalInputSOBaseV180"/> class. </summary>
        public NumericalInputSOBaseV180()
        {
            // Created up front because the pre-1.8.0 read and write paths also use its
            // password-group and Dummy fields, not only the 1.8.0 path.
            this.primaryDataRangeStructNew = new PRIMARYDATARANGE_STRUCT_NEW(true);
            // Captured once here, and every later version check compares against this string, so a
            // later change to the manager's VersionNo doesn't move an existing instance to the
            // other branch.
            this.oldVersionNo = SerializationManagerBase.Default.VersionNo;
        }

        #endregion

        #region File Binary Data Conversion

        /// <summary> Read Minimum Union. </summary>
        /// <param name="rw"> The Readwrite <see cref="BinaryReaderEx"/> </param>
        protected override void ReadMinimumUnion(BinaryReaderEx rw)
        {
            // Before 1.8.0 the display type comes from the old struct, from 1.8.0 on from the new
            // one; either way it is cached in displayTypeDataTypeTemp, which WriteMinimumUnion and
            // WriteMaximumUnion read later without checking the version themselves.
            if (WindOINV3.CDC.Helper.CompareVersion(this.oldVersionNo, "1.8.0") == WNVManagerConstants.VersionCompareResult.IsLess)
            {
                this.displayTypeDataTypeTemp = this.primaryDataRangeStruct.displayTypeDataType;
            }
            else
            {
                this.displayTypeDataTypeTemp = this.primaryDataRangeStructNew.DisplayTypeDataType;
            }

            // A fresh two-element array is set on every read, even when the device or float branch
            // below fills something else, so no values from an earlier read remain in arrMinimum.
            this.minimumUnion.arrMinimum = new uint[2];
            // Bit 2 of the alarm byte takes precedence over the display type: when it is set the
            // minimum is device data and neither floats nor ints are read.
            if (BitOperations.GetBitAtPosition(this.advanceDataRangeStruct.alarm, 2))
            {
                // ReadDeviceData consumes the device record from the same reader, so the stream
                // position after this call depends on that record's size.
                this.minimumUnion.minDeviceInfo = this.ReadDeviceData(rw);
            }
            else
            {
                // Only when bits 0, 2 and 3 are all set is the pair read as two floats; any other
                // combination, for example bits 0 and 2 set with 3 clear, reads two unsigned ints
                // instead.
                if (BitOperations.GetBitAtPosition(this.displayTypeDataTypeTemp, 0)
                   && BitOperations.GetBitAtPosition(this.displayTypeDataTypeTemp, 2)
                   && BitOperations.GetBitAtPosition(this.displayTypeDataTypeTemp, 3))
                {
                    // The existing min array is filled in place and not reallocated, so it must
                    // already exist with at least two elements.
                    this.minimumUnion.min[0] = rw.ReadSingle();
                    this.minimumUnion.min[1] = rw.ReadSingle();
                }
                else
                {
                    this.minimumUnion.arrMinimum[0] = rw.ReadUInt();
                    this.minimumUnion.arrMinimum[1] = rw.ReadUInt();
                }
            }
        }

        /// <summary> Read Maximum Union. </summary>
        /// <param name="rw"> The Readwrite <see cref="BinaryReaderEx"/> </param>
        protected override void ReadMaximumUnion(BinaryReaderEx rw)
        {
            // Same version choice as ReadMinimumUnion; both readers take the byte from the same
            // struct, so whichever runs last leaves the same value in displayTypeDataTypeTemp.
            if (WindOINV3.CDC.Helper.CompareVersion(this.oldVersionNo, "1.8.0") == WNVManagerConstants.VersionCompareResult.IsLess)
            {
                this.displayTypeDataTypeTemp = this.primaryDataRangeStruct.displayTypeDataType;
            }
            else
            {
                this.displayTypeDataTypeTemp = this.primaryDataRangeStructNew.DisplayTypeDataType;
            }

            // Reallocated on every read, just like arrMinimum, so no stale uint values survive
            // into the next write.
            this.maximumUnion.arrMaximum = new uint[2];
            // The alarm bit and the display-type bits are tested exactly as for the minimum, so
            // the minimum and the maximum always share one encoding.
            if (BitOperations.GetBitAtPosition(this.advanceDataRangeStruct.alarm, 2))
            {
                this.maximumUnion.maxDeviceInfo = this.ReadDeviceData(rw);
            }
            else
            {
                if (BitOperations.GetBitAtPosition(this.displayTypeDataTypeTemp, 0)
                   && BitOperations.GetBitAtPosition(this.displayTypeDataTypeTemp, 2)
                   && BitOperations.GetBitAtPosition(this.displayTypeDataTypeTemp, 3))
                {
                    // Like min, the max array is indexed without being created here, so it must
                    // already hold two elements.
                    this.maximumUnion.max[0] = rw.ReadSingle();
                    this.maximumUnion.max[1] = rw.ReadSingle();
                }
                else
                {
                    this.maximumUnion.arrMaximum[0] = rw.ReadUInt();
                    this.maximumUnion.arrMaximum[1] = rw.ReadUInt();
                }
            }
        }

        /// <summary> Read Primary Data Range Struct. </summary>
        /// <param name="rw"> The Readwrite <see cref="BinaryReaderEx"/> </param>
        protected override void ReadPrimaryDataRangeStruct(BinaryReaderEx rw)
        {
            // Before 1.8.0 the base class reads the old layout. The single old passwordGroup is
            // then passed to GetDisplayAndInputPasswordGroupID, which fills the separate display
            // and input group IDs of the new struct by reference. The write path later emits those
            // two IDs.
            if (WindOINV3.CDC.Helper.CompareVersion(this.oldVersionNo, "1.8.0") == WNVManagerConstants.VersionCompareResult.IsLess)
            {
                base.ReadPrimaryDataRangeStruct(rw);
                this.GetDisplayAndInputPasswordGroupID(
                    this.primaryDataRangeStruct.passwordGroup,
                    ref this.primaryDataRangeStructNew.PasswordGroupDisplay,
                    ref this.primaryDataRangeStructNew.PasswordGroupInput);
            }
            else
            {
                // From 1.8.0 the fields are read one by one in file order; this sequence must stay
                // identical to the new branch of WritePrimaryDataRangeStruct and add up to the 32
                // bytes given by GetSizeofPrimaryDataRangeStruct.
                this.primaryDataRangeStructNew.Dummy1 = rw.ReadByte();
                this.primaryDataRangeStructNew.Dummy2 = rw.ReadByte();
                this.primaryDataRangeStructNew.Dummy3 = rw.ReadByte();
                this.primaryDataRangeStructNew.LayerFlg = rw.ReadByte();
                this.primaryDataRangeStructNew.Point1X = rw.ReadShort();
                this.primaryDataRangeStructNew.Point1Y = rw.ReadShort();
                this.primaryDataRangeStructNew.Point2X = rw.ReadShort();
                this.primaryDataRangeStructNew.Point2Y = rw.ReadShort();
                this.primaryDataRangeStructNew.FloatingDigits = rw.ReadByte();
                this.primaryDataRangeStructNew.Digits = rw.ReadByte();
                // This byte holds the display-type bits that ReadMinimumUnion and ReadMaximumUnion
                // test to choose between floats and uints.
                this.primaryDataRangeStructNew.DisplayTypeDataType = rw.ReadByte();
                this.primaryDataRangeStructNew.DisplayOption = rw.ReadByte();
                this.primaryDataRangeStructNew.FloatingSymbol = rw.ReadByte();
                // ArrDummy5 is a single byte in the new struct, whereas the write path indexes
                // arrDummy5 of the old struct as an array.
                this.primaryDataRangeStructNew.ArrDummy5 = rw.ReadByte();
                this.primaryDataRangeStructNew.ErrorChar = rw.ReadByte();
                this.primaryDataRangeStructNew.KPDDisplayMode = rw.ReadByte();
                this.primaryDataRangeStructNew.TextColorDisplayMode = rw.ReadByte();
                this.primaryDataRangeStructNew.PlateColor = rw.ReadByte();
                // Display and input password groups are stored separately in this layout, each as
                // a ushort.
                this.primaryDataRangeStructNew.PasswordGroupDisplay = rw.ReadUShort();
                this.primaryDataRangeStructNew.PasswordGroupInput = rw.ReadUShort();
                this.primaryDataRangeStructNew.Dummy = rw.ReadByte();
                this.primaryDataRangeStructNew.TextColorEntryMode = rw.ReadByte();
                this.primaryDataRangeStructNew.TextColorReverse = rw.ReadByte();
                this.primaryDataRangeStructNew.KeyPadTypeLocation = rw.ReadByte();
                this.primaryDataRangeStructNew.ScreenNo = rw.ReadShort();
            }
        }

        /// <summary> Updates the component boundary. </summary>
        public override void UpdateComponentBoundary()
        {
            // Before 1.8.0 the base class computes the bounds; from 1.8.0 on they come from the
            // new struct.
            if (WindOINV3.CDC.Helper.CompareVersion(this.oldVersionNo, "1.8.0") == WNVManagerConstants.VersionCompareResult.IsLess)
            {
                base.UpdateComponentBoundary();
            }
            else
            {
                // Point2X and Point2Y are added to m_ptLeftTop as offsets and Point1 is not used.
                // For example, a left-top of (100, 50) with Point2 of (80, 30) gives an end point
                // of (180, 80).
                this.componentBoundary.StartPoint = new System.Drawing.Point(this.m_ptLeftTop.X, this.m_ptLeftTop.Y);
                this.componentBoundary.EndPoint = new System.Drawing.Point(this.m_ptLeftTop.X + this.primaryDataRangeStructNew.Point2X, this.m_ptLeftTop.Y + this.primaryDataRangeStructNew.Point2Y);
            }
        }

        /// <summary>
        /// Updates the layer order.
        /// </summary>
        /// <param name="layer">レイヤ再生順序</param>
        public override void UpdateLayerOrder(Enums.LayerOrderFrontBackBase layer)
        {
            // The version decides which struct holds the layer flag, so setter and getter must
            // take the same branch to round-trip.
            if (WindOINV3.CDC.Helper.CompareVersion(this.oldVersionNo, "1.8.0") == WNVManagerConstants.VersionCompareResult.IsLess)
            {
                base.UpdateLayerOrder(layer);
            }
            else
            {
                // The enum is cast to byte, so it reads back unchanged through GetLayerOrder only
                // when its numeric value fits in a byte.
                this.primaryDataRangeStructNew.LayerFlg = (byte)layer;
            }
        }

        /// <summary>
        /// Gets the layer order.
        /// </summary>
        /// <returns>レイヤ再生順序</returns>
        public override Enums.LayerOrderFrontBackBase GetLayerOrder()
        {
            if (WindOINV3.CDC.Helper.CompareVersion(this.oldVersionNo, "1.8.0") == WNVManagerConstants.VersionCompareResult.IsLess)
            {
                return base.GetLayerOrder();
            }
            else
            {
                // Casts LayerFlg straight back to the enum with no range check, so any stored byte
                // yields an enum value, whether or not it has a name.
                return (Enums.LayerOrderFrontBackBase)this.primaryDataRangeStructNew.LayerFlg;
            }
        }

        /// <summary> Write Minimum Union. </summary>
        /// <param name="bw"> The Bw <see cref="BinaryWriterEx"/> </param>
        protected override void WriteMinimumUnion(BinaryWriterEx bw)
        {
            // There is no version check here: the float-or-uint choice uses
            // displayTypeDataTypeTemp as cached by the last ReadMinimumUnion or ReadMaximumUnion,
            // and if neither has run the field is still 0, which selects the uint pair.
            if (BitOperations.GetBitAtPosition(this.advanceDataRangeStruct.alarm, 2))
            {
                this.WriteDeviceData(ref bw, this.minimumUnion.minDeviceInfo);
            }
            else
            {
                // This bit test must match the one in ReadMinimumUnion so that the bytes written
                // can be read back in the same encoding.
                if (BitOperations.GetBitAtPosition(this.displayTypeDataTypeTemp, 0)
                   && BitOperations.GetBitAtPosition(this.displayTypeDataTypeTemp, 2)
                   && BitOperations.GetBitAtPosition(this.displayTypeDataTypeTemp, 3))
                {
                    bw.WriteFloat(this.minimumUnion.min[0]);
                    bw.WriteFloat(this.minimumUnion.min[1]);
                }
                else
                {
                    // ReadMinimumUnion allocates arrMinimum, so this branch relies on the array
                    // existing when writing without a prior read.
                    bw.WriteUInt(this.minimumUnion.arrMinimum[0]);
                    bw.WriteUInt(this.minimumUnion.arrMinimum[1]);
                }
            }
        }

        /// <summary> Write Maximum Union. </summary>
        /// <param name="bw"> The Bw <see cref="BinaryWriterEx"/> </param>
        protected override void WriteMaximumUnion(BinaryWriterEx bw)
        {
            // As with the minimum, the alarm bit first, then the cached display-type bits, pick
            // the encoding written for the maximum.
            if (BitOperations.GetBitAtPosition(this.advanceDataRangeStruct.alarm, 2))
            {
                this.WriteDeviceData(ref bw, this.maximumUnion.maxDeviceInfo);
            }
            else
            {
                if (BitOperations.GetBitAtPosition(this.displayTypeDataTypeTemp, 0)
                   && BitOperations.GetBitAtPosition(this.displayTypeDataTypeTemp, 2)
                   && BitOperations.GetBitAtPosition(this.displayTypeDataTypeTemp, 3))
                {
                    bw.WriteFloat(this.maximumUnion.max[0]);
                    bw.WriteFloat(this.maximumUnion.max[1]);
                }
                else
                {
                    // arrMaximum is allocated by ReadMaximumUnion, so this branch likewise relies
                    // on the array existing.
                    bw.WriteUInt(this.maximumUnion.arrMaximum[0]);
                    bw.WriteUInt(this.maximumUnion.arrMaximum[1]);
                }
            }
        }

        /// <summary> Write Primary Data Range Struct. </summary>
        /// <param name="bw"> The Bw <see cref="BinaryWriterEx"/> </param>
        protected override void WritePrimaryDataRangeStruct(BinaryWriterEx bw)
        {
            // Before 1.8.0 the old struct's values are written, but in the same order and sizes as
            // the new branch, so the output has the 32-byte new layout either way. The password
            // groups and Dummy come from the new struct.
            if (WindOINV3.CDC.Helper.CompareVersion(this.oldVersionNo, "1.8.0") == WNVManagerConstants.VersionCompareResult.IsLess)
            {
                bw.WriteByte(this.primaryDataRangeStruct.dummy1);
                bw.WriteByte(this.primaryDataRangeStruct.dummy2);
                bw.WriteByte(this.primaryDataRangeStruct.dummy3);
                bw.WriteByte(this.primaryDataRangeStruct.layerFlg);
                bw.WriteShort(this.primaryDataRangeStruct.point1X);
                bw.WriteShort(this.primaryDataRangeStruct.point1Y);
                bw.WriteShort(this.primaryDataRangeStruct.point2X);
                bw.WriteShort(this.primaryDataRangeStruct.point2Y);
                bw.WriteByte(this.primaryDataRangeStruct.floatingDigits);
                bw.WriteByte(this.primaryDataRangeStruct.digits);
                bw.WriteByte(this.primaryDataRangeStruct.displayTypeDataType);
                bw.WriteByte(this.primaryDataRangeStruct.displayOption);
                bw.WriteByte(this.primaryDataRangeStruct.floatingSymbol);

                // Writes only arrDummy5[0], the single byte the new layout holds in ArrDummy5's
                // place.
                for (int i = 0; i < 1; i++)
                {
                    bw.WriteByte(this.primaryDataRangeStruct.arrDummy5[i]);
                }

                bw.WriteByte(this.primaryDataRangeStruct.errorChar);
                bw.WriteByte(this.primaryDataRangeStruct.kPDDisplayMode);
                bw.WriteByte(this.primaryDataRangeStruct.textColorDisplayMode);
                bw.WriteByte(this.primaryDataRangeStruct.plateColor);
                // These are the IDs split out in ReadPrimaryDataRangeStruct, not the old single
                // passwordGroup.
                bw.WriteUShort(this.primaryDataRangeStructNew.PasswordGroupDisplay); // Passwordgroup
                bw.WriteUShort(this.primaryDataRangeStructNew.PasswordGroupInput); // Passwordgroup
                // Taken from the new struct even on this path.
                bw.WriteByte(this.primaryDataRangeStructNew.Dummy); // Dummy
                bw.WriteByte(this.primaryDataRangeStruct.textColorEntryMode);
                bw.WriteByte(this.primaryDataRangeStruct.textColorReverse);
                bw.WriteByte(this.primaryDataRangeStruct.keyPadTypeLocation);
                bw.WriteShort(this.primaryDataRangeStruct.screenNo);
            }
            else
            {
                // Mirror of the 1.8.0 read in ReadPrimaryDataRangeStruct, field for field and size
                // for size.
                bw.WriteByte(this.primaryDataRangeStructNew.Dummy1);
                bw.WriteByte(this.primaryDataRangeStructNew.Dummy2);
                bw.WriteByte(this.primaryDataRangeStructNew.Dummy3);
                bw.WriteByte(this.primaryDataRangeStructNew.LayerFlg);
                bw.WriteShort(this.primaryDataRangeStructNew.Point1X);
                bw.WriteShort(this.primaryDataRangeStructNew.Point1Y);
                bw.WriteShort(this.primaryDataRangeStructNew.Point2X);
                bw.WriteShort(this.primaryDataRangeStructNew.Point2Y);
                bw.WriteByte(this.primaryDataRangeStructNew.FloatingDigits);
                bw.WriteByte(this.primaryDataRangeStructNew.Digits);
                bw.WriteByte(this.primaryDataRangeStructNew.DisplayTypeDataType);
                bw.WriteByte(this.primaryDataRangeStructNew.DisplayOption);
                bw.WriteByte(this.primaryDataRangeStructNew.FloatingSymbol);
                bw.WriteByte(this.primaryDataRangeStructNew.ArrDummy5);
                bw.WriteByte(this.primaryDataRangeStructNew.ErrorChar);
                bw.WriteByte(this.primaryDataRangeStructNew.KPDDisplayMode);
                bw.WriteByte(this.primaryDataRangeStructNew.TextColorDisplayMode);
                bw.WriteByte(this.primaryDataRangeStructNew.PlateColor);
                bw.WriteUShort(this.primaryDataRangeStructNew.PasswordGroupDisplay); // Passwordgroup
                bw.WriteUShort(this.primaryDataRangeStructNew.PasswordGroupInput); // Passwordgroup
                bw.WriteByte(this.primaryDataRangeStructNew.Dummy); // Dummy
                bw.WriteByte(this.primaryDataRangeStructNew.TextColorEntryMode);
                bw.WriteByte(this.primaryDataRangeStructNew.TextColorReverse);
                bw.WriteByte(this.primaryDataRangeStructNew.KeyPadTypeLocation);
                bw.WriteShort(this.primaryDataRangeStructNew.ScreenNo);
            }
        }

        /// <summary> Gets the sizeofdataRangestruct. </summary>
        /// <returns> The <see cref="byte"/>. </returns>
        protected override byte GetSizeofPrimaryDataRangeStruct()
        {
            // Sums the unmanaged sizes of the new-layout fields: four bytes (4), four shorts (8),
            // six bytes (6), a literal 1 for ArrDummy5, three bytes (3), two ushorts (4), four
            // bytes (4) and a short (2), giving 4 + 8 + 6 + 1 + 3 + 4 + 4 + 2 = 32. That total
            // matches both write branches, and it must stay under 256 to survive the byte cast.
            return (byte)(Marshal.SizeOf<byte>(this.primaryDataRangeStructNew.Dummy1)
                + Marshal.SizeOf<byte>(this.primaryDataRangeStructNew.Dummy2)
                + Marshal.SizeOf<byte>(this.primaryDataRangeStructNew.Dummy3)
                + Marshal.SizeOf<byte>(this.primaryDataRangeStructNew.LayerFlg)
                + Marshal.SizeOf<short>(this.primaryDataRangeStructNew.Point1X)
                + Marshal.SizeOf<short>(this.primaryDataRangeStructNew.Point1Y)
                + Marshal.SizeOf<short>(this.primaryDataRangeStructNew.Point2X)
                + Marshal.SizeOf<short>(this.primaryDataRangeStructNew.Point2Y)
                + Marshal.SizeOf<byte>(this.primaryDataRangeStructNew.FloatingDigits)
                + Marshal.SizeOf<byte>(this.primaryDataRangeStructNew.Digits)
                + Marshal.SizeOf<byte>(this.primaryDataRangeStructNew.DisplayTypeDataType)
                + Marshal.SizeOf<byte>(this.primaryDataRangeStructNew.DisplayOption)
                + Marshal.SizeOf<byte>(this.primaryDataRangeStructNew.FloatingSymbol)
                + Marshal.SizeOf<byte>(this.primaryDataRangeStructNew.ErrorChar)
                + 1
                + Marshal.SizeOf<byte>(this.primaryDataRangeStructNew.KPDDisplayMode)
                + Marshal.SizeOf<byte>(this.primaryDataRangeStructNew.TextColorDisplayMode)
                + Marshal.SizeOf<byte>(this.primaryDataRangeStructNew.PlateColor)
                + Marshal.SizeOf<ushort>(this.primaryDataRangeStructNew.PasswordGroupDisplay)
                + Marshal.SizeOf<ushort>(this.primaryDataRangeStructNew.PasswordGroupInput)
                + Marshal.SizeOf<byte>(this.primaryDataRangeStructNew.Dummy)
                + Marshal.SizeOf<byte>(this.primaryDataRangeStructNew.TextColorEntryMode)
                + Marshal.SizeOf<byte>(this.primaryDataRangeStructNew.TextColorReverse)
                + Marshal.SizeOf<byte>(this.primaryDataRangeStructNew.KeyPadTypeLocation)
                + Marshal.SizeOf<short>(this.primaryDataRangeStructNew.ScreenNo));
        }
        #endregion
    }
}

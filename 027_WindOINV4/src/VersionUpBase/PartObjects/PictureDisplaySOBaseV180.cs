/*
 * Reads and writes the binary action-data and picture-index records of a picture display part, and
 * derives its display flags, bounds and layer from them. There are two class variants. The first
 * captures a version string when it is constructed, and in every override except GetSize it
 * branches on whether that string compares as less than 1.8.0. Records of the older kind use the
 * inherited readers and getters, yet on write they are emitted in the same field layout as newer
 * records. The action data must be read before the picture-index table, because the table's entry
 * count is the PictureNumber read there. The second variant has no version test: it reads and
 * writes a longer record in actionDataRangeStruct190 and overrides the getters to return that
 * struct's fields.
 */
using System.Drawing;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using WindOINV4.VersionUpBase.Core;
using WindOINV4.VersionUpBase.Enums;
using WindOINV3.Common;
using WindOINV3.Common.HelperClasses;
using WNVManagerConstants = WindOINV3.Common.Enums.WNVManagerConstants;

namespace WindOINV4.VersionUpBase.PartObjects
{
    // V1.8.0
    public class PictureDisplaySOBaseV180: PictureDisplaySOBase
    {
        #region [ -- members -- ]
        /// <summary>
        /// Action-data fields used when the captured version does not compare as less than 1.8.0.
        /// It also receives the password group converted from older records, and GetSize measures
        /// this struct whatever the version.
        /// </summary>
        protected ACTIONDATARANGE_STRUCT_NEW pictureDisplayActionDataRangeStructNew;

        // Obj version no
        protected string oldVersionNo;
        #endregion

        #region [ -- Constructor -- ]
        public PictureDisplaySOBaseV180() : base()
        {
            // Created here so the reader can fill it in place, and so GetSize can measure it
            // before any record has been read.
            pictureDisplayActionDataRangeStructNew =
                new ACTIONDATARANGE_STRUCT_NEW(true);
            // The version is captured once, at construction. Every later branch on oldVersionNo
            // uses this value, so the object keeps the version that was current in
            // SerializationManagerBase.Default when it was built, even if that setting changes
            // afterwards.
            oldVersionNo = SerializationManagerBase.Default.VersionNo;
        }

        #endregion

        #region [ -- private methods -- ]
        /// <summary>
        /// Fills the action-data fields from the stream. Older records go through the inherited
        /// reader and then have their password group derived. Newer ones are read field by field
        /// here, in a fixed order that WriteActionDataRange mirrors exactly, so a change on one
        /// side needs the same change on the other.
        /// </summary>
        protected override void ReadActionDataRange(ref BinaryReaderEx rw)
        {
            // Old version <= v1.8.0
            if (WindOINV3.CDC.Helper.CompareVersion(oldVersionNo,
                "1.8.0") ==
                WNVManagerConstants.VersionCompareResult.IsLess)
            {
                // call base class (this for latest version)
                base.ReadActionDataRange(ref rw);

                // Converts the SecurityGroup held in the older struct into PasswordGroupDisplay of
                // the newer struct, which is passed by ref. WriteActionDataRange writes that
                // newer-struct value even for older records, so this is how the converted group
                // reaches the output.
                GetDisplayOrInputPasswordGroupID(
                    pictureDisplayActionDataRangeStruct.SecurityGroup,
                    ref this.pictureDisplayActionDataRangeStructNew.PasswordGroupDisplay);
            }
            // V1.9.0 or V1.10.0
            else
            {
                // The record opens with four bytes: picture count, switch method, dynamic-moving
                // flags and option flags. SwicthMethod must be read before the branch below,
                // because it decides which field comes next.
                pictureDisplayActionDataRangeStructNew.PictureNumber =
                    rw.ReadByte();
                pictureDisplayActionDataRangeStructNew.SwicthMethod =
                    rw.ReadByte();
                pictureDisplayActionDataRangeStructNew.DynamicMoving =
                    rw.ReadByte();
                pictureDisplayActionDataRangeStructNew.OptionSettings =
                    rw.ReadByte();
                // Any switch method other than SWITCHMETHOD_FIXEDPERIOD is followed by a trigger
                // device. The fixed-period case has two unsigned ints in its place and no trigger
                // device.
                if (pictureDisplayActionDataRangeStructNew.SwicthMethod !=
                        SWITCHMETHOD_FIXEDPERIOD)
                    pictureDisplayActionDataRangeStructNew.TriggerDevice =
                        ReadDeviceData(rw);
                else
                {
                    // Two unsigned ints hold the fixed period, and TriggerDevice keeps whatever
                    // value it already had.
                    pictureDisplayActionDataRangeStructNew.FixedPeriodTime[0] = rw.ReadUInt();
                    pictureDisplayActionDataRangeStructNew.FixedPeriodTime[1] = rw.ReadUInt();
                }

                // After the trigger part come the operation mode, a reserved byte, the off-state
                // flag and the layer byte that GetLayerOrder returns.
                pictureDisplayActionDataRangeStructNew.OperationMode =
                    rw.ReadByte();
                pictureDisplayActionDataRangeStructNew.Reserve =
                    rw.ReadByte();
                pictureDisplayActionDataRangeStructNew.OffStateEnable =
                    rw.ReadByte();
                pictureDisplayActionDataRangeStructNew.Layer =
                    rw.ReadByte();
                // Position and size are 16-bit values. Width and Height reach
                // UpdateComponentBoundary through GetWidthShape and GetHeightShape.
                pictureDisplayActionDataRangeStructNew.LeftTopPointX =
                    rw.ReadShort();
                pictureDisplayActionDataRangeStructNew.LeftTopPointY =
                    rw.ReadShort();
                pictureDisplayActionDataRangeStructNew.Width =
                    rw.ReadShort();
                pictureDisplayActionDataRangeStructNew.Height =
                    rw.ReadShort();
                // Four device references follow, for dynamic X, Y, width and height, in that
                // order.
                pictureDisplayActionDataRangeStructNew.DynamicPointXDevice =
                    ReadDeviceData(rw);
                pictureDisplayActionDataRangeStructNew.DynamicPointYDevice =
                    ReadDeviceData(rw);
                pictureDisplayActionDataRangeStructNew.DynamicWidthDevice =
                    ReadDeviceData(rw);
                pictureDisplayActionDataRangeStructNew.DynamicHeightDevice =
                    ReadDeviceData(rw);

                // The attribute block is two shorts followed by twelve bytes. It is kept exactly
                // as read so the writer can emit it back unchanged.
                pictureDisplayActionDataRangeStructNew.CharacterAttributeDummy1 =
                    rw.ReadShort();
                pictureDisplayActionDataRangeStructNew.CharacterAttributeDummy2 =
                    rw.ReadShort();
                pictureDisplayActionDataRangeStructNew.CharacterAttributeDummy3 =
                    rw.ReadByte();
                pictureDisplayActionDataRangeStructNew.CharacterAttributeDummy4 =
                    rw.ReadByte();
                pictureDisplayActionDataRangeStructNew.CharacterAttributeDummy5 =
                    rw.ReadByte();
                pictureDisplayActionDataRangeStructNew.CharacterAttributeDummy6 =
                    rw.ReadByte();
                pictureDisplayActionDataRangeStructNew.CharacterAttributeDummy7 =
                    rw.ReadByte();
                pictureDisplayActionDataRangeStructNew.CharacterAttributeDummy8 =
                    rw.ReadByte();
                pictureDisplayActionDataRangeStructNew.CharacterAttributeDummy9 =
                    rw.ReadByte();
                pictureDisplayActionDataRangeStructNew.CharacterAttributeDummy10 =
                    rw.ReadByte();
                pictureDisplayActionDataRangeStructNew.CharacterAttributeDummy11 =
                    rw.ReadByte();
                pictureDisplayActionDataRangeStructNew.CharacterAttributeDummy12 =
                    rw.ReadByte();
                pictureDisplayActionDataRangeStructNew.CharacterAttributeDummy13 =
                    rw.ReadByte();
                pictureDisplayActionDataRangeStructNew.CharacterAttributeDummy14 =
                    rw.ReadByte();
                pictureDisplayActionDataRangeStructNew.Reserve2 =
                    rw.ReadByte();
                pictureDisplayActionDataRangeStructNew.Dummy =
                    rw.ReadByte();
                // The record ends with the 16-bit password group, read directly here rather than
                // derived as in the older branch.
                pictureDisplayActionDataRangeStructNew.PasswordGroupDisplay =
                    rw.ReadUShort();
            }
        }

        /// <summary>
        /// Fills the picture pointer and picture data lists. For newer records the count comes from
        /// GetNumberofPics, which reads PictureNumber. ReadActionDataRange must therefore have run
        /// first, or the count is whatever PictureNumber held before.
        /// </summary>
        protected override void ReadPictureIndexTableRange(
            ref BinaryReaderEx rw)
        {
            // Old version <= v1.8.0
            if (WindOINV3.CDC.Helper.CompareVersion(oldVersionNo,
                "1.8.0") ==
                WNVManagerConstants.VersionCompareResult.IsLess)
            {
                // call base class (this for latest version)
                base.ReadPictureIndexTableRange(ref rw);
            }
            // V1.9.0 or V1.10.0
            else
            {
                // One entry more than the picture count is read. With PictureNumber 3, four
                // pointer entries and four data entries follow; with 0, one of each. SetCDCData
                // skips entry 0 when it lists picture IDs.
                int size_pointer_structs = GetNumberofPics() + 1;
                // All pointer entries come first, each a 16-bit pointer plus a 16-bit filler, and
                // each is appended to pictureDataPointStructs.
                for (int i = 0; i < size_pointer_structs; i++)
                {
                    PICTUREDATAPOINTER_STRUCT pointStructs =
                        new PICTUREDATAPOINTER_STRUCT(true);
                    pointStructs.PictureDataPointer =
                        rw.ReadShort();
                    pointStructs.Dummy =
                        rw.ReadShort();
                    this.pictureDataPointStructs.Add(pointStructs);
                }
                // The same number of data entries follows. Each holds a library kind byte, a
                // filler byte and a 16-bit parts library ID, then fillers of 2, 1, 1 and 4 bytes.
                for (int i = 0; i < size_pointer_structs; i++)
                {
                    PICTUREDATA_STRUCT dataStructs =
                        new PICTUREDATA_STRUCT(true);
                    dataStructs.KindOfLibrary =
                        rw.ReadByte();
                    dataStructs.Dummy1 =
                        rw.ReadByte();
                    dataStructs.PartsLibraryID =
                        rw.ReadShort();
                    dataStructs.Dummy2 =
                        rw.ReadShort();
                    dataStructs.Dummy3 =
                        rw.ReadByte();
                    dataStructs.Dummy4 =
                        rw.ReadByte();
                    dataStructs.Dummy5 =
                        rw.ReadInt32();
                    this.pictureDataStructs.Add(dataStructs);
                }
            }
        }

        /// <summary>
        /// Picture count that sizes the index table. It is virtual so a subclass can take the count
        /// from another struct.
        /// </summary>
        protected virtual int GetNumberofPics()
        {
            return pictureDisplayActionDataRangeStructNew.PictureNumber;
        }

        /// <summary>
        /// Builds serialCDC from the action data and the picture table. For newer records the flags
        /// come from bits of the operation-mode, dynamic-moving and option bytes. Those bytes are
        /// fetched through virtual getters, so an override of a getter changes which struct the
        /// flags come from.
        /// </summary>
        protected override void SetCDCData()
        {
            // Old version <= v1.8.0
            if (WindOINV3.CDC.Helper.CompareVersion(oldVersionNo,
                "1.8.0") ==
                WNVManagerConstants.VersionCompareResult.IsLess)
            {
                // call base class (this for latest version)
                base.SetCDCData();
            }
            // V1.9.0 or V1.10.0
            else
            {
                // Bit 0 of OperationMode sets IsRecoverBackground. Bits 1 and 0 of DynamicMoving
                // set size and position changes. IsNotShowPictureDisplay is the inverse of bit 1
                // of OptionSettings, so a set bit 1 makes it false.
                this.serialCDC =
                    new PictureDisplaySerialCDC()
                    {
                        IsRecoverBackground = BitOperations.GetBitAtPosition(GetOperationMode(),
                            0), // "Recover background"
                        IsDynamicSize = BitOperations.GetBitAtPosition(GetDynamicMoving(),
                            1), // Dynamic changes in size
                        IsDynamicPosition = BitOperations.GetBitAtPosition(GetDynamicMoving(),
                            0), // Dynamically change the display position
                        IsNotShowPictureDisplay = !BitOperations.GetBitAtPosition(
                            GetOptionSetting(), 1),
                        // Not show graphic display
                    };

                // The ID list is created anew on each call and gets one ID per table entry from
                // index 1 onward. With PictureNumber 3 the table holds four entries, so the list
                // gets three IDs.
                serialCDC.PictureIDList =
                    new List<int>();
                for (int i = 1; i < this.pictureDataStructs.Count; i++)
                {
                    serialCDC.PictureIDList.Add(
                        this.pictureDataStructs[i].PartsLibraryID);
                    // IsFlash becomes true as soon as any listed entry has bit 7 of KindOfLibrary
                    // set. Nothing here sets it back to false, so without such an entry it keeps
                    // the value the new serialCDC object starts with.
                    if (BitOperations.GetBitAtPosition(
                        pictureDataStructs[i].KindOfLibrary, 7))
                        this.serialCDC.IsFlash = true;
                }
            }
        }

        /// <summary>
        /// Byte whose bit 0 SetCDCData reads. It is virtual so a subclass can supply it from
        /// another struct.
        /// </summary>
        protected virtual byte GetOperationMode()
        {
            return this.pictureDisplayActionDataRangeStructNew.OperationMode;
        }

        protected virtual byte GetDynamicMoving()
        {
            return this.pictureDisplayActionDataRangeStructNew.DynamicMoving;
        }

        protected virtual byte GetOptionSetting()
        {
            return this.pictureDisplayActionDataRangeStructNew.OptionSettings;
        }

        /// <summary>
        /// Sets componentBoundary from m_ptLeftTop and the shape size. For newer records the end
        /// point is inclusive: left 10 with width 100 gives end X 109, because the start pixel
        /// counts toward the width.
        /// </summary>
        public override void UpdateComponentBoundary()
        {
            // Old version <= v1.8.0
            if (WindOINV3.CDC.Helper.CompareVersion(oldVersionNo,
                "1.8.0") ==
                WNVManagerConstants.VersionCompareResult.IsLess)
            {
                // call base class (this for latest version)
                base.UpdateComponentBoundary();
            }
            // V1.9.0 or V1.10.0
            else
            {
                // The start point comes from m_ptLeftTop, not from LeftTopPointX and LeftTopPointY
                // in the struct.
                this.componentBoundary.StartPoint =
                    new Point(m_ptLeftTop.X, m_ptLeftTop.Y);

                short shapWidth = GetWidthShape();
                short shapHeight = GetHeightShape();

                // A width or height of 0 puts the end point one pixel before the start on that
                // axis.
                this.componentBoundary.EndPoint =
                    new Point(m_ptLeftTop.X + shapWidth - 1, m_ptLeftTop.Y + shapHeight - 1);
            }
        }

        /// <summary>
        /// Width and height used for the boundary, read from the newer struct.
        /// </summary>
        protected virtual short GetWidthShape()
        { return pictureDisplayActionDataRangeStructNew.Width; }

        protected virtual short GetHeightShape()
        { return pictureDisplayActionDataRangeStructNew.Height; }

        /// <summary>
        /// For newer records the layer is kept as the single byte that WriteActionDataRange writes
        /// after OffStateEnable.
        /// </summary>
        public override void UpdateLayerOrder(LayerOrderFrontBackBase layer)
        {
            // Old version <= v1.8.0
            if (WindOINV3.CDC.Helper.CompareVersion(oldVersionNo,
                "1.8.0") ==
                WNVManagerConstants.VersionCompareResult.IsLess)
            {
                // call base class (this for latest version)
                base.UpdateLayerOrder(layer);
            }
            // V1.9.0 or V1.10.0
            else
            {
                pictureDisplayActionDataRangeStructNew.Layer = (byte)layer;
            }
        }

        /// <summary>
        /// Casts the stored byte back to the enum. The cast accepts any byte value, including
        /// values the enum does not name.
        /// </summary>
        public override LayerOrderFrontBackBase GetLayerOrder()
        {
            // Old version <= v1.8.0
            if (WindOINV3.CDC.Helper.CompareVersion(oldVersionNo,
                "1.8.0") ==
                WNVManagerConstants.VersionCompareResult.IsLess)
            {
                // call base class (this for latest version)
                return base.GetLayerOrder();
            }
            // V1.9.0 or V1.10.0
            else
            {
                return (LayerOrderFrontBackBase)
                    pictureDisplayActionDataRangeStructNew.Layer;
            }
        }

        /// <summary>
        /// Writes the action data in one layout for both cases; only the source struct differs.
        /// Older records take every field from pictureDisplayActionDataRangeStruct except Dummy and
        /// PasswordGroupDisplay, which come from the newer struct, where ReadActionDataRange put
        /// the converted password group.
        /// </summary>
        protected override void WriteActionDataRange(
            ref BinaryWriterEx bw)
        {
            // Old version <= v1.8.0
            if (WindOINV3.CDC.Helper.CompareVersion(oldVersionNo,
                "1.8.0") ==
                WNVManagerConstants.VersionCompareResult.IsLess)
            {
                // The older branch writes from the older struct, but in the same field order as
                // the newer branch below.
                bw.WriteByte(pictureDisplayActionDataRangeStruct.PictureNumber);
                bw.WriteByte(pictureDisplayActionDataRangeStruct.SwicthMethod);
                bw.WriteByte(pictureDisplayActionDataRangeStruct.DynamicMoving);
                bw.WriteByte(pictureDisplayActionDataRangeStruct.OptionSettings);
                // Same rule as on read: the switch method decides whether a trigger device or the
                // two fixed-period unsigned ints are written. The reader depends on the
                // switch-method byte coming before this field.
                if (pictureDisplayActionDataRangeStruct.SwicthMethod !=
                        SWITCHMETHOD_FIXEDPERIOD)
                    this.WriteDeviceData(ref bw, pictureDisplayActionDataRangeStruct.TriggerDevice);
                else
                {
                    bw.WriteUInt(pictureDisplayActionDataRangeStruct.FixedPeriodTime[0]);
                    bw.WriteUInt(pictureDisplayActionDataRangeStruct.FixedPeriodTime[1]);
                }
                bw.WriteByte(pictureDisplayActionDataRangeStruct.OperationMode);
                bw.WriteByte(pictureDisplayActionDataRangeStruct.Reserve);
                bw.WriteByte(pictureDisplayActionDataRangeStruct.OffStateEnable);
                bw.WriteByte(pictureDisplayActionDataRangeStruct.Layer);
                bw.WriteShort(pictureDisplayActionDataRangeStruct.LeftTopPointX);
                bw.WriteShort(pictureDisplayActionDataRangeStruct.LeftTopPointY);
                bw.WriteShort(pictureDisplayActionDataRangeStruct.Width);
                bw.WriteShort(pictureDisplayActionDataRangeStruct.Height);
                this.WriteDeviceData(ref bw, pictureDisplayActionDataRangeStruct.DynamicPointXDevice);
                this.WriteDeviceData(ref bw, pictureDisplayActionDataRangeStruct.DynamicPointYDevice);
                this.WriteDeviceData(ref bw, pictureDisplayActionDataRangeStruct.DynamicWidthDevice);
                this.WriteDeviceData(ref bw, pictureDisplayActionDataRangeStruct.DynamicHeightDevice);

                bw.WriteShort(pictureDisplayActionDataRangeStruct.CharacterAttributeDummy1);
                bw.WriteShort(pictureDisplayActionDataRangeStruct.CharacterAttributeDummy2);
                bw.WriteByte(pictureDisplayActionDataRangeStruct.CharacterAttributeDummy3);
                bw.WriteByte(pictureDisplayActionDataRangeStruct.CharacterAttributeDummy4);
                bw.WriteByte(pictureDisplayActionDataRangeStruct.CharacterAttributeDummy5);
                bw.WriteByte(pictureDisplayActionDataRangeStruct.CharacterAttributeDummy6);
                bw.WriteByte(pictureDisplayActionDataRangeStruct.CharacterAttributeDummy7);
                bw.WriteByte(pictureDisplayActionDataRangeStruct.CharacterAttributeDummy8);
                bw.WriteByte(pictureDisplayActionDataRangeStruct.CharacterAttributeDummy9);
                bw.WriteByte(pictureDisplayActionDataRangeStruct.CharacterAttributeDummy10);
                bw.WriteByte(pictureDisplayActionDataRangeStruct.CharacterAttributeDummy11);
                bw.WriteByte(pictureDisplayActionDataRangeStruct.CharacterAttributeDummy12);
                bw.WriteByte(pictureDisplayActionDataRangeStruct.CharacterAttributeDummy13);
                bw.WriteByte(pictureDisplayActionDataRangeStruct.CharacterAttributeDummy14);

                bw.WriteByte(pictureDisplayActionDataRangeStruct.Reserve2);
                // Taken from the newer struct. The older read path sets only PasswordGroupDisplay
                // in that struct, so here Dummy keeps its constructed value.
                bw.WriteByte(pictureDisplayActionDataRangeStructNew.Dummy);

                bw.WriteUShort(pictureDisplayActionDataRangeStructNew.PasswordGroupDisplay);
            }
            // V1.9.0 or V1.10.0
            else
            {
                // Newer records are written from pictureDisplayActionDataRangeStructNew, in
                // exactly the order the else branch of ReadActionDataRange reads them.
                bw.WriteByte(pictureDisplayActionDataRangeStructNew.PictureNumber);
                bw.WriteByte(pictureDisplayActionDataRangeStructNew.SwicthMethod);
                bw.WriteByte(pictureDisplayActionDataRangeStructNew.DynamicMoving);
                bw.WriteByte(pictureDisplayActionDataRangeStructNew.OptionSettings);
                if (pictureDisplayActionDataRangeStructNew.SwicthMethod !=
                        SWITCHMETHOD_FIXEDPERIOD)
                    this.WriteDeviceData(ref bw, pictureDisplayActionDataRangeStructNew.TriggerDevice);
                else
                {
                    bw.WriteUInt(pictureDisplayActionDataRangeStructNew.FixedPeriodTime[0]);
                    bw.WriteUInt(pictureDisplayActionDataRangeStructNew.FixedPeriodTime[1]);
                }
                bw.WriteByte(pictureDisplayActionDataRangeStructNew.OperationMode);
                bw.WriteByte(pictureDisplayActionDataRangeStructNew.Reserve);
                bw.WriteByte(pictureDisplayActionDataRangeStructNew.OffStateEnable);
                bw.WriteByte(pictureDisplayActionDataRangeStructNew.Layer);
                bw.WriteShort(pictureDisplayActionDataRangeStructNew.LeftTopPointX);
                bw.WriteShort(pictureDisplayActionDataRangeStructNew.LeftTopPointY);
                bw.WriteShort(pictureDisplayActionDataRangeStructNew.Width);
                bw.WriteShort(pictureDisplayActionDataRangeStructNew.Height);
                this.WriteDeviceData(ref bw, pictureDisplayActionDataRangeStructNew.DynamicPointXDevice);
                this.WriteDeviceData(ref bw, pictureDisplayActionDataRangeStructNew.DynamicPointYDevice);
                this.WriteDeviceData(ref bw, pictureDisplayActionDataRangeStructNew.DynamicWidthDevice);
                this.WriteDeviceData(ref bw, pictureDisplayActionDataRangeStructNew.DynamicHeightDevice);

                bw.WriteShort(pictureDisplayActionDataRangeStructNew.CharacterAttributeDummy1);
                bw.WriteShort(pictureDisplayActionDataRangeStructNew.CharacterAttributeDummy2);
                bw.WriteByte(pictureDisplayActionDataRangeStructNew.CharacterAttributeDummy3);
                bw.WriteByte(pictureDisplayActionDataRangeStructNew.CharacterAttributeDummy4);
                bw.WriteByte(pictureDisplayActionDataRangeStructNew.CharacterAttributeDummy5);
                bw.WriteByte(pictureDisplayActionDataRangeStructNew.CharacterAttributeDummy6);
                bw.WriteByte(pictureDisplayActionDataRangeStructNew.CharacterAttributeDummy7);
                bw.WriteByte(pictureDisplayActionDataRangeStructNew.CharacterAttributeDummy8);
                bw.WriteByte(pictureDisplayActionDataRangeStructNew.CharacterAttributeDummy9);
                bw.WriteByte(pictureDisplayActionDataRangeStructNew.CharacterAttributeDummy10);
                bw.WriteByte(pictureDisplayActionDataRangeStructNew.CharacterAttributeDummy11);
                bw.WriteByte(pictureDisplayActionDataRangeStructNew.CharacterAttributeDummy12);
                bw.WriteByte(pictureDisplayActionDataRangeStructNew.CharacterAttributeDummy13);
                bw.WriteByte(pictureDisplayActionDataRangeStructNew.CharacterAttributeDummy14);

                bw.WriteByte(pictureDisplayActionDataRangeStructNew.Reserve2);
                bw.WriteByte(pictureDisplayActionDataRangeStructNew.Dummy);

                bw.WriteUShort(pictureDisplayActionDataRangeStructNew.PasswordGroupDisplay);
            }
        }

        /// <summary>
        /// Record size in bytes. It adds the base, trigger object and head sizes, the marshalled
        /// size of the newer action struct less 8, and each picture list's count times the
        /// marshalled size of its first entry. The newer struct is used for both versions.
        /// </summary>
        public override uint GetSize()
        {
            // Element 0 of each list is read to get the per-entry size, so both lists must hold at
            // least one entry. The newer read path adds PictureNumber + 1 entries to each.
            // Example: three pictures give four entries per list, so each list contributes four
            // times its entry size.
            return (uint)(GetBaseSize() + GetTriggerObjectSize()
                + GetHeadRangeSize() + Marshal.SizeOf(pictureDisplayActionDataRangeStructNew)
                - 8
                + this.pictureDataPointStructs.Count *
                    Marshal.SizeOf(pictureDataPointStructs[0])
                + this.pictureDataStructs.Count *
                    Marshal.SizeOf(pictureDataStructs[0]));
        }
        #endregion
    }

    // for 1.9.0, 1.10.0
    public class PictureDisplaySOBaseV0110: PictureDisplaySOBaseV190
    {
        #region [ -- Constructor -- ]
        /// <summary>
        /// No setup beyond the inherited constructor.
        /// </summary>
        public PictureDisplaySOBaseV0110() : base() {}
        #endregion

        #region [ -- private methods -- ]
        /// <summary>
        /// Reads the longer action record into actionDataRangeStruct190, with no version check. Its
        /// layout matches the first class up to the four dynamic devices. It then adds a source
        /// device, data type, specify-method flags, two filler bytes and six range values, before
        /// the same attribute block and password group. WriteActionDataRange writes the same order.
        /// </summary>
        protected override void ReadActionDataRange(ref BinaryReaderEx rw)
        {
            actionDataRangeStruct190.PictureNumber =
                rw.ReadByte();
            actionDataRangeStruct190.SwicthMethod =
                rw.ReadByte();
            actionDataRangeStruct190.DynamicMoving =
                rw.ReadByte();
            actionDataRangeStruct190.OptionSettings =
                rw.ReadByte();
            if (actionDataRangeStruct190.SwicthMethod !=
                    SWITCHMETHOD_FIXEDPERIOD)
                actionDataRangeStruct190.TriggerDevice =
                    ReadDeviceData(rw);
            else
            {
                actionDataRangeStruct190.FixedPeriodTime[0] = rw.ReadUInt();
                actionDataRangeStruct190.FixedPeriodTime[1] = rw.ReadUInt();
            }

            actionDataRangeStruct190.OperationMode =
                rw.ReadByte();
            actionDataRangeStruct190.Reserve =
                rw.ReadByte();
            actionDataRangeStruct190.OffStateEnable =
                rw.ReadByte();
            actionDataRangeStruct190.Layer =
                rw.ReadByte();
            actionDataRangeStruct190.LeftTopPointX =
                rw.ReadShort();
            actionDataRangeStruct190.LeftTopPointY =
                rw.ReadShort();
            actionDataRangeStruct190.Width =
                rw.ReadShort();
            actionDataRangeStruct190.Height =
                rw.ReadShort();
            actionDataRangeStruct190.DynamicPointXDevice =
                ReadDeviceData(rw);
            actionDataRangeStruct190.DynamicPointYDevice =
                ReadDeviceData(rw);
            actionDataRangeStruct190.DynamicWidthDevice =
                ReadDeviceData(rw);
            actionDataRangeStruct190.DynamicHeightDevice =
                ReadDeviceData(rw);

            // The fields from here through the six range values appear only in this layout.
            actionDataRangeStruct190.SourceDeviceAddress =
                ReadDeviceData(rw);
            actionDataRangeStruct190.DataType =
                rw.ReadByte();
            actionDataRangeStruct190.SpecifyMethod =
                rw.ReadByte();
            // Two filler bytes are stored so the writer can emit them back.
            actionDataRangeStruct190.DynamicDummy[0] =
                rw.ReadByte();
            actionDataRangeStruct190.DynamicDummy[1] =
                rw.ReadByte();
            // DataType selects the type flags passed to the range reads: isBitInt for DWordInteger
            // and isBitReal for FloatNumber. At most one of them is true, because DataType holds a
            // single value.
            bool isBitInt = (actionDataRangeStruct190.DataType ==
                (byte)CharacterDataType.DWordInteger);
            bool isBitReal = actionDataRangeStruct190.DataType ==
                (byte)CharacterDataType.FloatNumber;

            // Min and max share bit 0 of SpecifyMethod and are the only pair given isBitReal. Min
            // must be read before max to keep the stream order.
            actionDataRangeStruct190.RangeValueMin =
                ReadForMaxMinStruct(
                    BitOperations.GetBitAtPosition(
                        actionDataRangeStruct190.SpecifyMethod, 0),
                    rw, isBitInt, isBitReal);
            actionDataRangeStruct190.RangeValueMax =
                ReadForMaxMinStruct(
                    BitOperations.GetBitAtPosition(
                        actionDataRangeStruct190.SpecifyMethod, 0),
                    rw, isBitInt, isBitReal);
            // Start and end points share bit 1 and never take the real flag. With a FloatNumber
            // data type, both type flags are therefore false here.
            actionDataRangeStruct190.RangeStartPoint =
                ReadForMaxMinStruct(
                    BitOperations.GetBitAtPosition(
                        actionDataRangeStruct190.SpecifyMethod, 1),
                    rw, isBitInt, false);
            actionDataRangeStruct190.RangeEndPoint =
                ReadForMaxMinStruct(
                    BitOperations.GetBitAtPosition(
                        actionDataRangeStruct190.SpecifyMethod, 1),
                    rw, isBitInt, false);
            // Center X and Y share bit 2, also without the real flag.
            actionDataRangeStruct190.CenterPointX =
                ReadForMaxMinStruct(
                    BitOperations.GetBitAtPosition(
                        actionDataRangeStruct190.SpecifyMethod, 2),
                    rw, isBitInt, false);
            actionDataRangeStruct190.CenterPointY =
                ReadForMaxMinStruct(
                    BitOperations.GetBitAtPosition(
                        actionDataRangeStruct190.SpecifyMethod, 2),
                    rw, isBitInt, false);

            // The attribute block, reserved byte, filler and password group follow as in the first
            // class's newer layout.
            actionDataRangeStruct190.CharacterAttributeDummy1 =
                rw.ReadShort();
            actionDataRangeStruct190.CharacterAttributeDummy2 =
                rw.ReadShort();
            actionDataRangeStruct190.CharacterAttributeDummy3 =
                rw.ReadByte();
            actionDataRangeStruct190.CharacterAttributeDummy4 =
                rw.ReadByte();
            actionDataRangeStruct190.CharacterAttributeDummy5 =
                rw.ReadByte();
            actionDataRangeStruct190.CharacterAttributeDummy6 =
                rw.ReadByte();
            actionDataRangeStruct190.CharacterAttributeDummy7 =
                rw.ReadByte();
            actionDataRangeStruct190.CharacterAttributeDummy8 =
                rw.ReadByte();
            actionDataRangeStruct190.CharacterAttributeDummy9 =
                rw.ReadByte();
            actionDataRangeStruct190.CharacterAttributeDummy10 =
                rw.ReadByte();
            actionDataRangeStruct190.CharacterAttributeDummy11 =
                rw.ReadByte();
            actionDataRangeStruct190.CharacterAttributeDummy12 =
                rw.ReadByte();
            actionDataRangeStruct190.CharacterAttributeDummy13 =
                rw.ReadByte();
            actionDataRangeStruct190.CharacterAttributeDummy14 =
                rw.ReadByte();
            actionDataRangeStruct190.Reserve2 =
                rw.ReadByte();
            actionDataRangeStruct190.Dummy =
                rw.ReadByte();
            actionDataRangeStruct190.PasswordGroupDisplay =
                rw.ReadUShort();
        }

        /// <summary>
        /// These overrides return the same fields from actionDataRangeStruct190, so any inherited
        /// code that calls the getters reads this class's struct.
        /// </summary>
        protected override int GetNumberofPics()
        {
            return actionDataRangeStruct190.PictureNumber;
        }

        protected override byte GetDynamicMoving()
        {
            return actionDataRangeStruct190.DynamicMoving;
        }

        protected override byte GetOperationMode()
        {
            return actionDataRangeStruct190.OperationMode;
        }

        protected override byte GetOptionSetting()
        {
            return actionDataRangeStruct190.OptionSettings;
        }
        /// <summary>
        /// Width and height taken from actionDataRangeStruct190.
        /// </summary>
        protected virtual short GetWidthShape()
        { return actionDataRangeStruct190.Width; }

        protected virtual short GetHeightShape()
        { return actionDataRangeStruct190.Height; }

        /// <summary>
        /// The layer is stored as one byte in actionDataRangeStruct190, the byte
        /// WriteActionDataRange writes after OffStateEnable.
        /// </summary>
        public override void UpdateLayerOrder(LayerOrderFrontBackBase layer)
        {
            actionDataRangeStruct190.Layer = (byte)layer;
        }

        /// <summary>
        /// Casts the stored layer byte back to the enum, accepting any byte value.
        /// </summary>
        public override LayerOrderFrontBackBase GetLayerOrder()
        {
            return (LayerOrderFrontBackBase)actionDataRangeStruct190.Layer;
        }

        /// <summary>
        /// Writes actionDataRangeStruct190 in the order ReadActionDataRange reads it. Any field
        /// added to one must be added to the other at the same position.
        /// </summary>
        protected override void WriteActionDataRange(
            ref BinaryWriterEx bw)
        {
            bw.WriteByte(actionDataRangeStruct190.PictureNumber);
            bw.WriteByte(actionDataRangeStruct190.SwicthMethod);
            bw.WriteByte(actionDataRangeStruct190.DynamicMoving);
            bw.WriteByte(actionDataRangeStruct190.OptionSettings);
            if (actionDataRangeStruct190.SwicthMethod !=
                    SWITCHMETHOD_FIXEDPERIOD)
                this.WriteDeviceData(ref bw, actionDataRangeStruct190.TriggerDevice);
            else
            {
                bw.WriteUInt(actionDataRangeStruct190.FixedPeriodTime[0]);
                bw.WriteUInt(actionDataRangeStruct190.FixedPeriodTime[1]);
            }
            bw.WriteByte(actionDataRangeStruct190.OperationMode);
            bw.WriteByte(actionDataRangeStruct190.Reserve);
            bw.WriteByte(actionDataRangeStruct190.OffStateEnable);
            bw.WriteByte(actionDataRangeStruct190.Layer);
            bw.WriteShort(actionDataRangeStruct190.LeftTopPointX);
            bw.WriteShort(actionDataRangeStruct190.LeftTopPointY);
            bw.WriteShort(actionDataRangeStruct190.Width);
            bw.WriteShort(actionDataRangeStruct190.Height);
            this.WriteDeviceData(ref bw, actionDataRangeStruct190.DynamicPointXDevice);
            this.WriteDeviceData(ref bw, actionDataRangeStruct190.DynamicPointYDevice);
            this.WriteDeviceData(ref bw, actionDataRangeStruct190.DynamicWidthDevice);
            this.WriteDeviceData(ref bw, actionDataRangeStruct190.DynamicHeightDevice);

            // The source device, data type and specify-method byte must be written before the
            // range values, since the reader uses them to decide how those values are read.
            this.WriteDeviceData(ref bw, actionDataRangeStruct190.SourceDeviceAddress);
            bw.WriteByte(actionDataRangeStruct190.DataType);
            bw.WriteByte(actionDataRangeStruct190.SpecifyMethod);
            bw.Write(actionDataRangeStruct190.DynamicDummy);

            // The same DataType test as on read, so each range value is written with the flags it
            // will be read back with.
            bool isBitInt = (actionDataRangeStruct190.DataType ==
            (byte)CharacterDataType.DWordInteger);
            bool isBitReal = actionDataRangeStruct190.DataType ==
                (byte)CharacterDataType.FloatNumber;
            // Each WriteMaxMinStruct call mirrors one ReadForMaxMinStruct call, with the same
            // SpecifyMethod bit, the same type flags and the same order: min, max, start, end,
            // center X, center Y.
            WriteMaxMinStruct(
                BitOperations.GetBitAtPosition(
                    actionDataRangeStruct190.SpecifyMethod, 0),
                ref bw,
                actionDataRangeStruct190.RangeValueMin,
                isBitInt, isBitReal);
            WriteMaxMinStruct(
                BitOperations.GetBitAtPosition(
                    actionDataRangeStruct190.SpecifyMethod, 0),
                ref bw,
                actionDataRangeStruct190.RangeValueMax,
                isBitInt, isBitReal);
            WriteMaxMinStruct(
                BitOperations.GetBitAtPosition(
                    actionDataRangeStruct190.SpecifyMethod, 1), ref bw,
                actionDataRangeStruct190.RangeStartPoint, isBitInt, false);
            WriteMaxMinStruct(
                BitOperations.GetBitAtPosition(
                    actionDataRangeStruct190.SpecifyMethod, 1), ref bw,
                actionDataRangeStruct190.RangeEndPoint, isBitInt, false);
            WriteMaxMinStruct(
                BitOperations.GetBitAtPosition(
                    actionDataRangeStruct190.SpecifyMethod, 2), ref bw,
                actionDataRangeStruct190.CenterPointX, isBitInt, false);
            WriteMaxMinStruct(
                BitOperations.GetBitAtPosition(
                    actionDataRangeStruct190.SpecifyMethod, 2), ref bw,
                actionDataRangeStruct190.CenterPointY, isBitInt, false);

            // The attribute block, reserved byte, filler and password group close the record, as
            // in the reader.
            bw.WriteShort(actionDataRangeStruct190.CharacterAttributeDummy1);
            bw.WriteShort(actionDataRangeStruct190.CharacterAttributeDummy2);
            bw.WriteByte(actionDataRangeStruct190.CharacterAttributeDummy3);
            bw.WriteByte(actionDataRangeStruct190.CharacterAttributeDummy4);
            bw.WriteByte(actionDataRangeStruct190.CharacterAttributeDummy5);
            bw.WriteByte(actionDataRangeStruct190.CharacterAttributeDummy6);
            bw.WriteByte(actionDataRangeStruct190.CharacterAttributeDummy7);
            bw.WriteByte(actionDataRangeStruct190.CharacterAttributeDummy8);
            bw.WriteByte(actionDataRangeStruct190.CharacterAttributeDummy9);
            bw.WriteByte(actionDataRangeStruct190.CharacterAttributeDummy10);
            bw.WriteByte(actionDataRangeStruct190.CharacterAttributeDummy11);
            bw.WriteByte(actionDataRangeStruct190.CharacterAttributeDummy12);
            bw.WriteByte(actionDataRangeStruct190.CharacterAttributeDummy13);
            bw.WriteByte(actionDataRangeStruct190.CharacterAttributeDummy14);

            bw.WriteByte(actionDataRangeStruct190.Reserve2);
            bw.WriteByte(actionDataRangeStruct190.Dummy);

            bw.WriteUShort(actionDataRangeStruct190.PasswordGroupDisplay);
        }
        #endregion
    }
}

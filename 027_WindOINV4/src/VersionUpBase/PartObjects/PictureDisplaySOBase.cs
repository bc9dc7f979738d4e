/*
 * Serializes one picture-display screen part to and from a binary stream and derives a summary of
 * its display flags. WriteData and ReadData follow one field order: base part data, trigger data,
 * a fixed header with the part name and comment, the action range, then a pointer table and a
 * picture table with one entry per picture. ReadData fills the header struct, the action struct
 * and the two lists, then calls SetCDCData, which turns bits of the action struct and the picture
 * table into the PictureDisplaySerialCDC value exposed by SerialCDC. GetSize reports the byte
 * count of that same layout, so every change to the read or write order must be carried into it.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using WindOINV3.Common;
using WindOINV3.Common.HelperClasses;
using WindOINV4.VersionUpBase.Enums;
using WindLDR.Globals;
using WindOINV3.CDC;

namespace WindOINV4.VersionUpBase.PartObjects
{
    /// <summary>
    /// Subclasses can override the action-range read and write, the index-table read and
    /// SetCDCData; an override of one side must keep the other side in the same byte order, or
    /// records written here will not read back.
    /// </summary>
    public class PictureDisplaySOBase : PDContact2SOBase
    {
        /// <summary>
        /// Fixed header written before the name and comment; its HeaderSize comes from the struct's
        /// marshalled size in its constructor and is replaced by the stored value on read.
        /// </summary>
        private PICTUREDISPLAYHEADERRANGE_STRUCT pictureDisplayHeaderRangeStruct;

        /// <summary>
        /// Action settings for the part; SwicthMethod in it decides whether the trigger device or
        /// the two fixed-period values appear in the stream, and its Layer, Width and Height feed
        /// the layer and boundary overrides below.
        /// </summary>
        protected ACTIONDATARANGE_STRUCT pictureDisplayActionDataRangeStruct;

        /// <summary>
        /// One pointer entry per picture; ReadPictureIndexTableRange appends PictureNumber + 1
        /// entries, while WriteData writes however many entries the list holds.
        /// </summary>
        protected List<PICTUREDATAPOINTER_STRUCT> pictureDataPointStructs;

        /// <summary>
        /// Picture entries parallel to the pointer list; entry 0 is read and written like the
        /// others but SetCDCData skips it.
        /// </summary>
        protected List<PICTUREDATA_STRUCT> pictureDataStructs;

        /// <summary>
        /// Switch-method codes compared against SwicthMethod; only the fixed-period code changes
        /// the stream layout, every other value reads and writes the trigger device.
        /// </summary>
        const byte SWITCHMETHOD_BIT = 0;
        const byte SWITCHMETHOD_VALUE = 1;
        protected const byte SWITCHMETHOD_FIXEDPERIOD = 2;

        /// <summary>
        /// Built only by SetCDCData at the end of ReadData; before that it holds the default
        /// struct, whose PictureIDList is null.
        /// </summary>
        protected PictureDisplaySerialCDC serialCDC;
        public PictureDisplaySerialCDC SerialCDC
        {
            // PictureDisplaySerialCDC is a struct, so this returns a copy; changing the copy's
            // bool fields does not alter the part, though the copy shares the same PictureIDList
            // instance.
            get { return serialCDC; }
        }

        public PictureDisplaySOBase()
        {
            InitializeMemberVariables();
        }

        /// <summary>
        /// Gives every struct and list a starting state; the bool constructors are needed because
        /// they allocate the FixedPeriodTime and Dummy2 arrays that the serializers index directly.
        /// </summary>
        private void InitializeMemberVariables()
        {
            // Name and comment start empty so they already have a value before any ReadData
            // supplies stored ones.
            m_sPartsName = String.Empty;
            m_sComment = String.Empty;

            // バイナリ読み書き用構造体の初期化
            pictureDisplayHeaderRangeStruct = new PICTUREDISPLAYHEADERRANGE_STRUCT(true);
            pictureDisplayActionDataRangeStruct = new ACTIONDATARANGE_STRUCT(true);
            pictureDataPointStructs = new List<PICTUREDATAPOINTER_STRUCT>();
            pictureDataStructs = new List<PICTUREDATA_STRUCT>();
        }

        /// <summary>
        /// Writes the full record in the order ReadData reads it; a field added, removed or resized
        /// here must be matched in ReadData and in GetSize.
        /// </summary>
        public override void WriteData(BinaryWriterEx bw)
        {
            // Base part data and then trigger data come first, in the same order ReadData consumes
            // them.
            base.WriteData(bw);

            base.WriteTriggerData(ref bw);

            // ヘッダ情報
            bw.WriteByte(pictureDisplayHeaderRangeStruct.HeaderSize);
            bw.WriteByte(pictureDisplayHeaderRangeStruct.PartID);
            bw.WriteShort(pictureDisplayHeaderRangeStruct.PartNo);
            bw.WriteShort(pictureDisplayHeaderRangeStruct.CurrentMode);
            bw.WriteShort(pictureDisplayHeaderRangeStruct.RevisionNo);
            // Name and comment follow the header; their space is counted in GetHeadRangeSize
            // through Helper.Get4nAlignedTextLength.
            bw.WriteString(m_sPartsName);
            bw.WriteString(m_sComment);
            // アクション情報
            WriteActionDataRange(ref bw);
            // ピクチャインデックステーブル領域
            for (int i = 0; i < this.pictureDataPointStructs.Count; i++)
            {
                // Each pointer entry is 4 bytes, the pointer then a dummy short. The count written
                // is the list count, not PictureNumber + 1, so the list must hold PictureNumber +
                // 1 entries for ReadPictureIndexTableRange to read the record back.
                bw.WriteShort(pictureDataPointStructs[i].PictureDataPointer);
                bw.WriteShort(pictureDataPointStructs[i].Dummy);
            }
            // Each picture entry is 12 bytes (1 + 1 + 2 + 2 + 1 + 1 + 4), equal to Marshal.SizeOf
            // of PICTUREDATA_STRUCT, which GetSize multiplies by the list count; the list count
            // must match the pointer list's.
            for (int i = 0; i < this.pictureDataStructs.Count; i++)
            {
                // Bit 7 of this byte is what SetCDCData turns into IsFlash.
                bw.WriteByte(pictureDataStructs[i].KindOfLibrary);
                bw.WriteByte(pictureDataStructs[i].Dummy1);
                bw.WriteShort(pictureDataStructs[i].PartsLibraryID);
                bw.WriteShort(pictureDataStructs[i].Dummy2);
                bw.WriteByte(pictureDataStructs[i].Dummy3);
                bw.WriteByte(pictureDataStructs[i].Dummy4);
                bw.WriteInt(pictureDataStructs[i].Dummy5);
            }
        }

        /// <summary>
        /// Writes the action range field by field instead of marshalling the struct, because only
        /// one of TriggerDevice and FixedPeriodTime goes into the stream.
        /// </summary>
        protected virtual void WriteActionDataRange(ref BinaryWriterEx bw)
        {
            bw.WriteByte(pictureDisplayActionDataRangeStruct.PictureNumber);
            bw.WriteByte(pictureDisplayActionDataRangeStruct.SwicthMethod);
            bw.WriteByte(pictureDisplayActionDataRangeStruct.DynamicMoving);
            bw.WriteByte(pictureDisplayActionDataRangeStruct.OptionSettings);
            // With SwicthMethod 0 or 1 (the default is 0) the trigger device is written; with 2
            // the two fixed-period uints, 8 bytes, are written instead. Any other value also takes
            // the device branch.
            if (pictureDisplayActionDataRangeStruct.SwicthMethod != SWITCHMETHOD_FIXEDPERIOD)
            {
                WriteDeviceData(ref bw, pictureDisplayActionDataRangeStruct.TriggerDevice);
            }
            else
            {
                bw.WriteUInt(pictureDisplayActionDataRangeStruct.FixedPeriodTime[0]);
                bw.WriteUInt(pictureDisplayActionDataRangeStruct.FixedPeriodTime[1]);
            }
            // Fields after the branch follow it directly in both cases, so ReadActionDataRange
            // must take the same branch from the SwicthMethod byte it has just read.
            bw.WriteByte(pictureDisplayActionDataRangeStruct.OperationMode);
            bw.WriteByte(pictureDisplayActionDataRangeStruct.Reserve);
            bw.WriteByte(pictureDisplayActionDataRangeStruct.OffStateEnable);
            bw.WriteByte(pictureDisplayActionDataRangeStruct.Layer);
            bw.WriteShort(pictureDisplayActionDataRangeStruct.LeftTopPointX);
            bw.WriteShort(pictureDisplayActionDataRangeStruct.LeftTopPointY);
            bw.WriteShort(pictureDisplayActionDataRangeStruct.Width);
            bw.WriteShort(pictureDisplayActionDataRangeStruct.Height);
            // The four dynamic devices are always written, whether or not DynamicMoving turns
            // dynamic position or size on.
            WriteDeviceData(ref bw, pictureDisplayActionDataRangeStruct.DynamicPointXDevice);
            WriteDeviceData(ref bw, pictureDisplayActionDataRangeStruct.DynamicPointYDevice);
            WriteDeviceData(ref bw, pictureDisplayActionDataRangeStruct.DynamicWidthDevice);
            WriteDeviceData(ref bw, pictureDisplayActionDataRangeStruct.DynamicHeightDevice);
            // Placeholder fields are still written so the record keeps its width; the Dummy2 pair
            // needs the array allocated by the struct's bool constructor.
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
            bw.WriteByte(pictureDisplayActionDataRangeStruct.SecurityGroup);
            bw.WriteByte(pictureDisplayActionDataRangeStruct.Dummy2[0]);
            bw.WriteByte(pictureDisplayActionDataRangeStruct.Dummy2[1]);
        }

        /// <summary>
        /// Reads the record in WriteData's order and then rebuilds serialCDC, so SerialCDC only
        /// reflects stored data after this returns.
        /// </summary>
        public override void ReadData(BinaryReaderEx rw)
        {
            base.ReadData(rw);

            base.ReadTriggerData(ref rw);

            // ヘッダ情報
            pictureDisplayHeaderRangeStruct.HeaderSize = rw.ReadByte();
            pictureDisplayHeaderRangeStruct.PartID = rw.ReadByte();
            pictureDisplayHeaderRangeStruct.PartNo = rw.ReadShort();
            pictureDisplayHeaderRangeStruct.CurrentMode = rw.ReadShort();
            pictureDisplayHeaderRangeStruct.RevisionNo = rw.ReadShort();
            m_sPartsName = rw.ReadString();
            m_sComment = rw.ReadString();
            // アクション情報
            ReadActionDataRange(ref rw);
            // ピクチャインデックステーブル領域
            ReadPictureIndexTableRange(ref rw);

            // シリアルCDCを作成
            SetCDCData();
        }
 
        /// <summary>
        /// Mirrors WriteActionDataRange. SwicthMethod is read before the branch, so the branch
        /// follows the stream's value rather than the previous field value. FixedPeriodTime values
        /// are stored into the existing array, which therefore has to have been allocated by the
        /// struct's bool constructor.
        /// </summary>
        protected virtual void ReadActionDataRange(ref BinaryReaderEx rw)
        {
            pictureDisplayActionDataRangeStruct.PictureNumber = rw.ReadByte();
            pictureDisplayActionDataRangeStruct.SwicthMethod = rw.ReadByte();
            pictureDisplayActionDataRangeStruct.DynamicMoving = rw.ReadByte();
            pictureDisplayActionDataRangeStruct.OptionSettings = rw.ReadByte();
            if (pictureDisplayActionDataRangeStruct.SwicthMethod != SWITCHMETHOD_FIXEDPERIOD)
            {
                // ReadDeviceData replaces the whole device struct; on this branch FixedPeriodTime
                // keeps whatever values it already held, zeros on a new part.
                pictureDisplayActionDataRangeStruct.TriggerDevice = ReadDeviceData(rw);
            }
            else
            {
                pictureDisplayActionDataRangeStruct.FixedPeriodTime[0] = rw.ReadUInt();
                pictureDisplayActionDataRangeStruct.FixedPeriodTime[1] = rw.ReadUInt();
            }
            pictureDisplayActionDataRangeStruct.OperationMode = rw.ReadByte();
            pictureDisplayActionDataRangeStruct.Reserve = rw.ReadByte();
            pictureDisplayActionDataRangeStruct.OffStateEnable = rw.ReadByte();
            pictureDisplayActionDataRangeStruct.Layer = rw.ReadByte();
            pictureDisplayActionDataRangeStruct.LeftTopPointX = rw.ReadShort();
            pictureDisplayActionDataRangeStruct.LeftTopPointY = rw.ReadShort();
            pictureDisplayActionDataRangeStruct.Width = rw.ReadShort();
            pictureDisplayActionDataRangeStruct.Height = rw.ReadShort();
            pictureDisplayActionDataRangeStruct.DynamicPointXDevice = ReadDeviceData(rw);
            pictureDisplayActionDataRangeStruct.DynamicPointYDevice = ReadDeviceData(rw);
            pictureDisplayActionDataRangeStruct.DynamicWidthDevice = ReadDeviceData(rw);
            pictureDisplayActionDataRangeStruct.DynamicHeightDevice = ReadDeviceData(rw);
            pictureDisplayActionDataRangeStruct.CharacterAttributeDummy1 = rw.ReadShort();
            pictureDisplayActionDataRangeStruct.CharacterAttributeDummy2 = rw.ReadShort();
            pictureDisplayActionDataRangeStruct.CharacterAttributeDummy3 = rw.ReadByte();
            pictureDisplayActionDataRangeStruct.CharacterAttributeDummy4 = rw.ReadByte();
            pictureDisplayActionDataRangeStruct.CharacterAttributeDummy5 = rw.ReadByte();
            pictureDisplayActionDataRangeStruct.CharacterAttributeDummy6 = rw.ReadByte();
            pictureDisplayActionDataRangeStruct.CharacterAttributeDummy7 = rw.ReadByte();
            pictureDisplayActionDataRangeStruct.CharacterAttributeDummy8 = rw.ReadByte();
            pictureDisplayActionDataRangeStruct.CharacterAttributeDummy9 = rw.ReadByte();
            pictureDisplayActionDataRangeStruct.CharacterAttributeDummy10 = rw.ReadByte();
            pictureDisplayActionDataRangeStruct.CharacterAttributeDummy11 = rw.ReadByte();
            pictureDisplayActionDataRangeStruct.CharacterAttributeDummy12 = rw.ReadByte();
            pictureDisplayActionDataRangeStruct.CharacterAttributeDummy13 = rw.ReadByte();
            pictureDisplayActionDataRangeStruct.CharacterAttributeDummy14 = rw.ReadByte();
            pictureDisplayActionDataRangeStruct.Reserve2 = rw.ReadByte();
            pictureDisplayActionDataRangeStruct.SecurityGroup = rw.ReadByte();
            pictureDisplayActionDataRangeStruct.Dummy2[0] = rw.ReadByte();
            pictureDisplayActionDataRangeStruct.Dummy2[1] = rw.ReadByte();
        }

        /// <summary>
        /// Reads PictureNumber + 1 entries into each list, all pointers first and then all
        /// pictures, so PictureNumber must already have been read by ReadActionDataRange. Example:
        /// PictureNumber 3 reads 4 pointers (16 bytes) and then 4 pictures (48 bytes). Entries are
        /// appended to what the lists already hold, so this expects the empty lists set up at
        /// construction.
        /// </summary>
        protected virtual void ReadPictureIndexTableRange(ref BinaryReaderEx rw)
        {
            PICTUREDATAPOINTER_STRUCT tmpDataPointer;
            PICTUREDATA_STRUCT tmpData;

            // PictureNumber is a byte, so each loop runs from 1 to 256 times and never zero times;
            // this guarantees the element 0 that GetSize takes the size of.
            for (int i = 0; i < pictureDisplayActionDataRangeStruct.PictureNumber + 1; i++)
            {
                // A fresh struct per entry; Add stores a copy of the struct value in the list.
                tmpDataPointer = new PICTUREDATAPOINTER_STRUCT(true);
                tmpDataPointer.PictureDataPointer = rw.ReadShort();
                tmpDataPointer.Dummy = rw.ReadShort();
                pictureDataPointStructs.Add(tmpDataPointer);
            }
            for (int i = 0; i < pictureDisplayActionDataRangeStruct.PictureNumber + 1; i++)
            {
                tmpData = new PICTUREDATA_STRUCT(true);
                tmpData.KindOfLibrary = rw.ReadByte();
                tmpData.Dummy1 = rw.ReadByte();
                tmpData.PartsLibraryID = rw.ReadShort();
                tmpData.Dummy2 = rw.ReadShort();
                tmpData.Dummy3 = rw.ReadByte();
                tmpData.Dummy4 = rw.ReadByte();
                tmpData.Dummy5 = rw.ReadInt32();
                pictureDataStructs.Add(tmpData);
            }
        }

        /// <summary>
        /// Derives the summary flags from bits of the action range and the picture table; ReadData
        /// calls it last because it needs both.
        /// </summary>
        protected virtual void SetCDCData()
        {
            // IsNotShowPictureDisplay is true only when bit 1 (value 2) of OptionSettings is
            // clear, so the default OptionSettings of 2 gives false. The other three flags take
            // position 0 of OperationMode and positions 1 and 0 of DynamicMoving through
            // BitOperations.GetBitAtPosition; the default OperationMode 17 is binary 10001, with
            // position 0 set.
            serialCDC = new PictureDisplaySerialCDC
            {
                IsNotShowPictureDisplay = !( (pictureDisplayActionDataRangeStruct.OptionSettings & (1 << 1)) != 0 ),
                IsRecoverBackground = BitOperations.GetBitAtPosition((ushort)pictureDisplayActionDataRangeStruct.OperationMode, 0),
                IsDynamicSize = BitOperations.GetBitAtPosition((ushort)pictureDisplayActionDataRangeStruct.DynamicMoving, 1),
                IsDynamicPosition = BitOperations.GetBitAtPosition((ushort)pictureDisplayActionDataRangeStruct.DynamicMoving, 0)
            };

            // A new list on each call, so IDs from an earlier call are not kept.
            serialCDC.PictureIDList = new List<int>();
            // Starts at 1, so entry 0 contributes neither an ID nor the IsFlash bit. With
            // PictureNumber 3 the list holds the IDs of entries 1, 2 and 3, three values;
            // PartsLibraryID is a short and widens to int.
            for (int i = 1; i < pictureDataStructs.Count; i++)
            {
                //0番目は使用しない
                serialCDC.PictureIDList.Add(pictureDataStructs[i].PartsLibraryID);
                // IsFlash becomes true when any entry from index 1 on has position 7 of
                // KindOfLibrary set, for example 0x83; the default kind 3 leaves it false. Nothing
                // sets it back to false, and the struct was created fresh at the top of this
                // method.
                if (BitOperations.GetBitAtPosition((ushort)pictureDataStructs[i].KindOfLibrary, 7))
                {
                    serialCDC.IsFlash = true;
                }
            }
        }

        /// <summary>
        /// パーツ固有の部分（共通ヘッダを除く）の構造体サイズを取得
        /// </summary>
        /// <returns>構造体サイズ</returns>
        public override uint GetSize()
        {
            // Sums base size, trigger size, header with name and comment, the action struct and
            // both tables. Marshal.SizeOf of the action struct counts TriggerDevice and also the 8
            // bytes of FixedPeriodTime (Pack = 1, two uints), so subtracting 8 removes the array's
            // bytes. The table terms index element 0, so call this only after both lists are
            // filled. With 4 pictures the tables add 4 * 4 + 4 * 12 = 64 bytes.
            return (uint)(
                base.GetSize() +
                this.GetTriggerObjectSize() +
                this.GetHeadRangeSize() +    //pictureDisplayHeaderRangeStruct.HeaderSize
                Marshal.SizeOf(pictureDisplayActionDataRangeStruct) - 8 +
                (this.pictureDataPointStructs.Count * Marshal.SizeOf(this.pictureDataPointStructs[0])) +
                (this.pictureDataStructs.Count * Marshal.SizeOf(this.pictureDataStructs[0])));
        }

        protected int GetHeadRangeSize()
        {
            // Header struct size, 8 bytes, plus the space for name and comment as
            // Helper.Get4nAlignedTextLength counts it.
            return Marshal.SizeOf(pictureDisplayHeaderRangeStruct) + Helper.Get4nAlignedTextLength(m_sPartsName, null) + Helper.Get4nAlignedTextLength(m_sComment, null);
        }

        public override string GetEntityType()
        {
            // Fixed type tag returned for this part kind and for subclasses that do not override
            // it.
            return "PICTUREDISPLAY";
        }

        public override void UpdateComponentBoundary()
        {
            // The boundary is inclusive: the end is start + size - 1, so X 10 with Width 50 gives
            // an end X of 59, and the default Width 0 puts the end one pixel left of the start.
            // The start comes from m_ptLeftTop, not from LeftTopPointX and LeftTopPointY in the
            // action struct, while the size comes from the struct.
            componentBoundary.StartPoint = new System.Drawing.Point(m_ptLeftTop.X, m_ptLeftTop.Y);
            componentBoundary.EndPoint = new System.Drawing.Point(m_ptLeftTop.X + (pictureDisplayActionDataRangeStruct.Width - 1), m_ptLeftTop.Y + (pictureDisplayActionDataRangeStruct.Height - 1));
        }

        public override void UpdateLayerOrder(LayerOrderFrontBackBase layer)
        {
            // The enum value is cast straight to the Layer byte that WriteActionDataRange writes.
            pictureDisplayActionDataRangeStruct.Layer = (byte)layer;
        }

        public override LayerOrderFrontBackBase GetLayerOrder()
        {
            // Reverse of UpdateLayerOrder; any stored byte is cast back, whether or not the enum
            // defines that value.
            return (LayerOrderFrontBackBase)pictureDisplayActionDataRangeStruct.Layer;
        }

        public override void SetPartsLinkData(ref PartsLinkDataSOBase partsLinkData, uint partsDataPtr)
        {
            // Forwards the header's PartNo with the fixed arguments 16 and false to the base
            // overload; PartNo is whatever ReadData last read, or 0 on a new part.
            base.SetPartsLinkData(ref partsLinkData, partsDataPtr, 16, pictureDisplayHeaderRangeStruct.PartNo, false);
        }
        public override void SetCurrentMode(short currentMode)
        {
            // Kept in the header and emitted by the next WriteData.
            pictureDisplayHeaderRangeStruct.CurrentMode = currentMode;
        }

        //struct定義
        protected struct PICTUREDISPLAYHEADERRANGE_STRUCT
        {
            //ヘッダーサイズ
            private byte headerSize;
            public byte HeaderSize
            {
                get { return headerSize; }
                set { this.headerSize = value; }
            }

            //パーツＩＤ
            private byte partID;
            public byte PartID
            {
                get { return partID; }
                set { this.partID = value; }
            }

            //パーツ番号
            private short partNo;
            public short PartNo
            {
                get { return partNo; }
                set { this.partNo = value; }
            }

            //カレントモード
            private short currentMode;
            public short CurrentMode
            {
                get { return currentMode; }
                set { this.currentMode = value; }
            }

            //リビジョン
            private short revisionNo;
            public short RevisionNo
            {
                get { return revisionNo; }
                set { this.revisionNo = value; }
            }

            /// <summary>
            /// Sets PartID 0x10 and RevisionNo 10, then HeaderSize from Marshal.SizeOf. headerSize
            /// is first set to 0 because a struct constructor must assign every field before this
            /// can be passed on. Under default sequential layout the five fields occupy 1 + 1 + 2 +
            /// 2 + 2 = 8 bytes with no padding, so HeaderSize starts as 8.
            /// </summary>
            public PICTUREDISPLAYHEADERRANGE_STRUCT(bool initial)
            {
                this.headerSize = 0;
                this.partID = 0x10;
                this.partNo = 0;
                this.currentMode = 0;
                this.revisionNo = 10;

                this.headerSize = (byte)Marshal.SizeOf(this);
            }
        }

        /// <summary>
        /// Pack = 1 removes padding, so Marshal.SizeOf is the plain sum of the field widths and the
        /// marshalled device sizes, with the ByValArray attributes counting the two arrays as 8 and
        /// 2 bytes. Field order matches the read and write order, except that the stream holds only
        /// one of TriggerDevice and FixedPeriodTime.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        protected struct ACTIONDATARANGE_STRUCT
        {
            //ピクチャ数
            private byte pictureNumber;
            public byte PictureNumber
            {
                get { return pictureNumber; }
                set { pictureNumber = value; }
            }

            //切換方式
            private byte swicthMethod;
            public byte SwicthMethod
            {
                get { return swicthMethod; }
                set { swicthMethod = value; }
            }
            //動的点・動的サイズ
            private byte dynamicMoving;
            public byte DynamicMoving
            {
                get { return dynamicMoving; }
                set { dynamicMoving = value; }
            }
            //表示オプション
            private byte optionSettings;
            public byte OptionSettings
            {
                get { return optionSettings; }
                set { optionSettings = value; }
            }
            //制御デバイス
            private DEVICE_STRUCT triggerDevice;
            public DEVICE_STRUCT TriggerDevice
            {
                get { return triggerDevice; }
                set { triggerDevice = value; }
            }
            /// <summary>
            /// Two uint values present in the stream only when SwicthMethod is the fixed-period
            /// code; they account for the 8 bytes GetSize subtracts.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            private uint[] fixedPeriodTime;
            public uint[] FixedPeriodTime
            {
                get { return fixedPeriodTime; }
                set { fixedPeriodTime = value; }
            }
            //動作モード
            private byte operationMode;
            public byte OperationMode
            {
                get { return operationMode; }
                set { operationMode = value; }
            }
            private byte reserve;
            public byte Reserve
            {
                get { return reserve; }
                set { reserve = value; }
            }
            //OFF状態での使用
            private byte offStateEnable;
            public byte OffStateEnable
            {
                get { return offStateEnable; }
                set { offStateEnable = value; }
            }
            //レイヤ
            private byte layer;
            public byte Layer
            {
                get { return layer; }
                set { layer = value; }
            }
            //左上の座標X
            private short leftTopPointX;
            public short LeftTopPointX
            {
                get { return leftTopPointX; }
                set { leftTopPointX = value; }
            }
            //左上の座標Y
            private short leftTopPointY;
            public short LeftTopPointY
            {
                get { return leftTopPointY; }
                set { leftTopPointY = value; }
            }
            //幅
            private short width;
            public short Width
            {
                get { return width; }
                set { width = value; }
            }
            //高さ
            private short height;
            public short Height
            {
                get { return height; }
                set { height = value; }
            }
            //動的位置ポイント（Ｘ）
            private DEVICE_STRUCT dynamicPointXDevice;
            public DEVICE_STRUCT DynamicPointXDevice
            {
                get { return dynamicPointXDevice; }
                set { dynamicPointXDevice = value; }
            }
            //動的位置ポイント（Ｙ）
            private DEVICE_STRUCT dynamicPointYDevice;
            public DEVICE_STRUCT DynamicPointYDevice
            {
                get { return dynamicPointYDevice; }
                set { dynamicPointYDevice = value; }
            }
            //動的サイズ（X）
            private DEVICE_STRUCT dynamicWidthDevice;
            public DEVICE_STRUCT DynamicWidthDevice
            {
                get { return dynamicWidthDevice; }
                set { dynamicWidthDevice = value; }
            }
            //動的サイズ（Y）
            private DEVICE_STRUCT dynamicHeightDevice;
            public DEVICE_STRUCT DynamicHeightDevice
            {
                get { return dynamicHeightDevice; }
                set { dynamicHeightDevice = value; }
            }
            //Dummy 
            private short characterAttributeDummy1;
            public short CharacterAttributeDummy1
            {
                get { return characterAttributeDummy1; }
                set { characterAttributeDummy1 = value; }
            }

            //Dummy 
            private short characterAttributeDummy2;
            public short CharacterAttributeDummy2
            {
                get { return characterAttributeDummy2; }
                set { characterAttributeDummy2 = value; }
            }
            //Dummy 
            private byte characterAttributeDummy3;
            public byte CharacterAttributeDummy3
            {
                get { return characterAttributeDummy3; }
                set { characterAttributeDummy3 = value; }
            }
            //Dummy 
            private byte characterAttributeDummy4;
            public byte CharacterAttributeDummy4
            {
                get { return characterAttributeDummy4; }
                set { characterAttributeDummy4 = value; }
            }
            //Dummy 
            private byte characterAttributeDummy5;
            public byte CharacterAttributeDummy5
            {
                get { return characterAttributeDummy5; }
                set { characterAttributeDummy5 = value; }
            }
            //Dummy 
            private byte characterAttributeDummy6;
            public byte CharacterAttributeDummy6
            {
                get { return characterAttributeDummy6; }
                set { characterAttributeDummy6 = value; }
            }
            //Dummy 
            private byte characterAttributeDummy7;
            public byte CharacterAttributeDummy7
            {
                get { return characterAttributeDummy7; }
                set { characterAttributeDummy7 = value; }
            }
            //Dummy 
            private byte characterAttributeDummy8;
            public byte CharacterAttributeDummy8
            {
                get { return characterAttributeDummy8; }
                set { characterAttributeDummy8 = value; }
            }
            //Dummy 
            private byte characterAttributeDummy9;
            public byte CharacterAttributeDummy9
            {
                get { return characterAttributeDummy9; }
                set { characterAttributeDummy9 = value; }
            }
            //Dummy 
            private byte characterAttributeDummy10;
            public byte CharacterAttributeDummy10
            {
                get { return characterAttributeDummy10; }
                set { characterAttributeDummy10 = value; }
            }
            //Dummy 
            private byte characterAttributeDummy11;
            public byte CharacterAttributeDummy11
            {
                get { return characterAttributeDummy11; }
                set { characterAttributeDummy11 = value; }
            }
            //Dummy 
            private byte characterAttributeDummy12;
            public byte CharacterAttributeDummy12
            {
                get { return characterAttributeDummy12; }
                set { characterAttributeDummy12 = value; }
            }
            //Dummy 
            private byte characterAttributeDummy13;
            public byte CharacterAttributeDummy13
            {
                get { return characterAttributeDummy13; }
                set { characterAttributeDummy13 = value; }
            }
            //Dummy 
            private byte characterAttributeDummy14;
            public byte CharacterAttributeDummy14
            {
                get { return characterAttributeDummy14; }
                set { characterAttributeDummy14 = value; }
            }
            //予約
            private byte reserve2;
            public byte Reserve2
            {
                get { return reserve2; }
                set { reserve2 = value; }
            }
            //セキュリティグループ
            private byte securityGroup;
            public byte SecurityGroup
            {
                get { return securityGroup; }
                set { securityGroup = value; }
            }
            //Dummy 
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            private byte[] dummy2;
            public byte[] Dummy2
            {
                get { return dummy2; }
                set { dummy2 = value; }
            }

            /// <summary>
            /// Assigns every field and allocates the two arrays, which a default-constructed struct
            /// would leave null. Default OptionSettings 2 sets bit 1, which SetCDCData turns into
            /// IsNotShowPictureDisplay false, and OperationMode 17 sets bit 0, read as
            /// IsRecoverBackground.
            /// </summary>
            public ACTIONDATARANGE_STRUCT(bool initial)
            {
                this.pictureNumber = 0;
                this.swicthMethod = SWITCHMETHOD_BIT;
                this.dynamicMoving = 0;
                this.optionSettings = (1 << 1);
                this.triggerDevice = new DEVICE_STRUCT(true);
                this.fixedPeriodTime = new uint[2];
                this.operationMode = 17;
                this.reserve = 0;
                this.offStateEnable = 0;
                this.layer = 0;
                this.leftTopPointX = 0;
                this.leftTopPointY = 0;
                this.width = 0;
                this.height = 0;
                this.dynamicPointXDevice = new DEVICE_STRUCT(true);
                this.dynamicPointYDevice = new DEVICE_STRUCT(true);
                this.dynamicWidthDevice = new DEVICE_STRUCT(true);
                this.dynamicHeightDevice = new DEVICE_STRUCT(true);
                this.characterAttributeDummy1 = 0;
                this.characterAttributeDummy2 = 0;
                this.characterAttributeDummy3 = 0;
                this.characterAttributeDummy4 = 0;
                this.characterAttributeDummy5 = 0;
                this.characterAttributeDummy6 = 0;
                this.characterAttributeDummy7 = 0;
                this.characterAttributeDummy8 = 0;
                this.characterAttributeDummy9 = 0;
                this.characterAttributeDummy10 = 0;
                this.characterAttributeDummy11 = 0;
                this.characterAttributeDummy12 = 0;
                this.characterAttributeDummy13 = 0;
                this.characterAttributeDummy14 = 0;
                this.reserve2 = 0;
                this.securityGroup = 0;
                this.dummy2 = new byte[2];
                this.dummy2[0] = 0;
                this.dummy2[1] = 0;
            }


        }

        //NV4Displayで使用しているものに変更
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct ACTIONDATARANGE_STRUCT_NEW
        {
            //ピクチャ数
            public byte PictureNumber;
            //切換方式
            public byte SwicthMethod;
            //動的点・動的サイズ
            public byte DynamicMoving;
            //表示オプション
            public byte OptionSettings;
            //制御デバイス
            public DEVICE_STRUCT TriggerDevice;
            /// <summary>
            /// Same role as in ACTIONDATARANGE_STRUCT; as a public array field it stays null unless
            /// the bool constructor allocates it.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public uint[] FixedPeriodTime;
            //動作モード
            public byte OperationMode;
            public byte Reserve;
            //OFF状態での使用
            public byte OffStateEnable;
            //レイヤ
            public byte Layer;
            //左上の座標X
            public short LeftTopPointX;
            //左上の座標Y
            public short LeftTopPointY;
            //幅
            public short Width;
            //高さ
            public short Height;
            //動的位置ポイント（Ｘ）
            public DEVICE_STRUCT DynamicPointXDevice;
            //動的位置ポイント（Ｙ）
            public DEVICE_STRUCT DynamicPointYDevice;
            //動的サイズ（X）
            public DEVICE_STRUCT DynamicWidthDevice;
            //動的サイズ（Y）
            public DEVICE_STRUCT DynamicHeightDevice;
            //Dummy 
            public short CharacterAttributeDummy1;
            //Dummy 
            public short CharacterAttributeDummy2;
            //Dummy 
            public byte CharacterAttributeDummy3;
            //Dummy 
            public byte CharacterAttributeDummy4;
            //Dummy 
            public byte CharacterAttributeDummy5;
            //Dummy 
            public byte CharacterAttributeDummy6;
            //Dummy 
            public byte CharacterAttributeDummy7;
            //Dummy 
            public byte CharacterAttributeDummy8;
            //Dummy 
            public byte CharacterAttributeDummy9;
            //Dummy 
            public byte CharacterAttributeDummy10;
            //Dummy 
            public byte CharacterAttributeDummy11;
            //Dummy 
            public byte CharacterAttributeDummy12;
            //Dummy 
            public byte CharacterAttributeDummy13;
            //Dummy 
            public byte CharacterAttributeDummy14;
            //予約
            public byte Reserve2;
            //パスワードグループの仕様
            public byte Dummy;
            //パスワードグループ
            public ushort PasswordGroupDisplay;
            /// <summary>
            /// Defaults match ACTIONDATARANGE_STRUCT's constructor. With Pack = 1, Dummy (one byte)
            /// and PasswordGroupDisplay (two bytes) span the same three bytes as SecurityGroup and
            /// the Dummy2 pair there, so both structs have the same marshalled size.
            /// </summary>
            public ACTIONDATARANGE_STRUCT_NEW(bool initial)
            {
                this.PictureNumber = 0;
                this.SwicthMethod = SWITCHMETHOD_BIT;
                this.DynamicMoving = 0;
                this.OptionSettings = (1 << 1);
                this.TriggerDevice = new DEVICE_STRUCT(true);
                this.FixedPeriodTime = new uint[2];
                this.OperationMode = 17;
                this.Reserve = 0;
                this.OffStateEnable = 0;
                this.Layer = 0;
                this.LeftTopPointX = 0;
                this.LeftTopPointY = 0;
                this.Width = 0;
                this.Height = 0;
                this.DynamicPointXDevice = new DEVICE_STRUCT(true);
                this.DynamicPointYDevice = new DEVICE_STRUCT(true);
                this.DynamicWidthDevice = new DEVICE_STRUCT(true);
                this.DynamicHeightDevice = new DEVICE_STRUCT(true);
                this.CharacterAttributeDummy1 = 0;
                this.CharacterAttributeDummy2 = 0;
                this.CharacterAttributeDummy3 = 0;
                this.CharacterAttributeDummy4 = 0;
                this.CharacterAttributeDummy5 = 0;
                this.CharacterAttributeDummy6 = 0;
                this.CharacterAttributeDummy7 = 0;
                this.CharacterAttributeDummy8 = 0;
                this.CharacterAttributeDummy9 = 0;
                this.CharacterAttributeDummy10 = 0;
                this.CharacterAttributeDummy11 = 0;
                this.CharacterAttributeDummy12 = 0;
                this.CharacterAttributeDummy13 = 0;
                this.CharacterAttributeDummy14 = 0;
                this.Reserve2 = 0;
                this.Dummy = 0;
                this.PasswordGroupDisplay = 0;
            }
        }

        /// <summary>
        /// Two shorts, 4 bytes under default sequential layout, matching the 4 bytes per entry
        /// written and read and the per-entry size GetSize uses.
        /// </summary>
        protected struct PICTUREDATAPOINTER_STRUCT
        {
            //ピクチャデータへの参照
            private short pictureDataPointer;
            public short PictureDataPointer
            {
                get { return pictureDataPointer; }
                set { pictureDataPointer = value; }
            }
            //マイコン用Dummy
            private short dummy;
            public short Dummy
            {
                get { return dummy; }
                set { dummy = value; }
            }
            public PICTUREDATAPOINTER_STRUCT(bool initial)
            {
                this.pictureDataPointer = 0;
                this.dummy = 0;
            }
        }

        /// <summary>
        /// Twelve marshalled bytes: the int lands at offset 8 after 1 + 1 + 2 + 2 + 1 + 1 bytes, so
        /// no padding is inserted. PartsLibraryID is the value collected into PictureIDList.
        /// </summary>
        protected struct PICTUREDATA_STRUCT
        {
            private byte kindOfLibrary;
            public byte KindOfLibrary
            {
                get { return kindOfLibrary; }
                set { kindOfLibrary = value; }
            }
            private byte dummy1;
            public byte Dummy1
            {
                get { return dummy1; }
                set { dummy1 = value; }
            }
            private short partsLibraryID;
            public short PartsLibraryID
            {
                get { return partsLibraryID; }
                set { partsLibraryID = value; }
            }
            private short dummy2;
            public short Dummy2
            {
                get { return dummy2; }
                set { dummy2 = value; }
            }
            private byte dummy3;
            public byte Dummy3
            {
                get { return dummy3; }
                set { dummy3 = value; }
            }
            private byte dummy4;
            public byte Dummy4
            {
                get { return dummy4; }
                set { dummy4 = value; }
            }
            private int dummy5;
            public int Dummy5
            {
                get { return dummy5; }
                set { dummy5 = value; }
            }
            /// <summary>
            /// New entries default to KindOfLibrary 3, whose bit 7 is clear, so they do not set
            /// IsFlash.
            /// </summary>
            public PICTUREDATA_STRUCT(bool initial)
            {
                this.kindOfLibrary = 3;
                this.dummy1 = 0;
                this.partsLibraryID = 0;
                this.dummy2 = 0;
                this.dummy3 = 0;
                this.dummy4 = 0;
                this.dummy5 = 0;
            }

        }

        /// <summary>
        /// Summary filled by SetCDCData: IsFlash is true when any picture after entry 0 has bit 7
        /// of its kind set, and PictureIDList holds PartsLibraryID of entries 1 onward, one fewer
        /// than the table length.
        /// </summary>
        public struct PictureDisplaySerialCDC
        {
            //ピクチャ表示非表示
            public bool IsNotShowPictureDisplay;

            //背景保存
            public bool IsRecoverBackground;

            //動的サイズ飛駆使用
            public bool IsDynamicSize;

            //点滅表示
            public bool IsFlash;

            //動的位置使用
            public bool IsDynamicPosition;

            // ピクチャID
            public List<int> PictureIDList;
        }
    }
}

/*
 * Reads and writes the binary record of a line-chart composite part in the layout used from
 * version 1.8.0, and brings records from older files into that layout. The constructor records the
 * serialization manager's version, and both the read and the write of the second primary block
 * branch on whether that version is below 1.8.0. For an older file the base class parses that
 * block into primaryDataRange2Struct, and only the display password group is derived into
 * primaryDataRange2StructNew. Writing then emits the 1.8.0 layout, taking most fields from the old
 * struct and the password group and padding from the new one. GetSize stores the display and
 * advanced data offsets in the action block before the base sizing runs, summing field sizes in
 * the order the writers emit them.
 */
using WindOINV3.Common;
using WindOINV3.Common.Enums;
using WindOINV3.Common.HelperClasses;
using WindOINV3.CDC;
using WindOINV3.RepManager.RepresentationClasses;
using System.Runtime.InteropServices;
using WindLDR.Globals;
using WindOINV4.VersionUpBase.Core;
using WindOINV3.ProjectDB;

namespace WindOINV4.VersionUpBase.PartObjects
{
    /// <summary>
    /// チャートグラフ複合パーツ型定義クラス
    /// </summary>
    public class LineChartSOBaseV180 : LineChartSOBase
    {
        // protectedメンバ変数
        protected DISPLAYDATA_RANGE_STRUCT displayDataRangeStruct = new DISPLAYDATA_RANGE_STRUCT(true);
        /// <summary>
        /// Holds the second primary block in the 1.8.0 layout. A current-format read fills it field
        /// by field. An older-format read sets only PasswordGroupDisplay here, and the other values
        /// stay in the inherited primaryDataRange2Struct.
        /// </summary>
        protected PRIMARYDATA_RANGE2_STRUCT_NEW primaryDataRange2StructNew = new PRIMARYDATA_RANGE2_STRUCT_NEW(true);
        /// <summary>
        /// Serialization version captured when the instance is built. Both the read and the write
        /// of the second primary block compare it against "1.8.0" to choose the old or the new
        /// path.
        /// </summary>
        protected string oldVersionNo;

        #region  メンバ変数定義
        /// <summary>
        /// 表示属性
        /// </summary>
        public struct DISPLAYDATA_RANGE_STRUCT
        {
            /// <summary>
            /// The field order and widths match the serialized order used by the display read and
            /// write methods: four 2-byte shorts, then four single bytes, 12 bytes in all.
            /// </summary>
            private short width;                // RECT構造体の構造にあわせ順 
            private short height;
            private short partsLibraryID; //パーツID
            private short dummy;
            private byte kindOFFLibrary;
            private byte kindONLibrary;
            /// <summary>
            /// OffLibraryNo and OnLibraryNo are counts of layer records that follow this block in
            /// the stream. The read, the write and CalculateAdvancedDataPointer all use them that
            /// way.
            /// </summary>
            private byte offLibraryNo;
            private byte onLibraryNo;

            public short Width
            {
                get { return width; }
                set { width = value; }
            }

            public short Height
            {
                get { return height; }
                set { height = value; }
            }

            public short PartsLibraryID
            {
                get { return partsLibraryID; }
                set { partsLibraryID = value; }
            }

            public short Dummy
            {
                get { return dummy; }
                set { dummy = value; }
            }

            public byte KindOFFLibrary
            {
                get { return kindOFFLibrary; }
                set { kindOFFLibrary = value; }
            }

            public byte KindONLibrary
            {
                get { return kindONLibrary; }
                set { kindONLibrary = value; }
            }

            public byte OffLibraryNo
            {
                get { return offLibraryNo; }
                set { offLibraryNo = value; }
            }

            public byte OnLibraryNo
            {
                get { return onLibraryNo; }
                set { onLibraryNo = value; }
            }

            /// <summary>
            /// The value of the bool parameter is not used, and this.dummy below names the field,
            /// not the parameter. Both library kinds start at 1, while the sizes, the ID and both
            /// layer counts start at 0.
            /// </summary>
            public DISPLAYDATA_RANGE_STRUCT(bool dummy)
            {
                this.width = 0;
                this.height = 0;
                this.partsLibraryID = 0;
                this.offLibraryNo = 0;
                this.onLibraryNo = 0;
                this.dummy = 0;
                this.kindOFFLibrary = 1;
                this.kindONLibrary = 1;
            }
        }
        #endregion //  メンバ変数定義

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public LineChartSOBaseV180()
        {
            // The version is read only once here, so the instance keeps the path chosen at
            // creation even if the manager's version changes later. Build it after the version of
            // the file being processed is in place.
            oldVersionNo = SerializationManagerBase.Default.VersionNo;
        }

        protected override void ReadDisplayDataRangeStruct(BinaryReaderEx rw)
        {
            // Reads the fixed 12-byte display block in the same order WriteDisplayDataRangeStruct
            // writes it, so the two methods must change together.
            displayDataRangeStruct.Width = rw.ReadShort();
            displayDataRangeStruct.Height = rw.ReadShort();
            displayDataRangeStruct.PartsLibraryID = rw.ReadShort();
            displayDataRangeStruct.Dummy = rw.ReadShort();
            displayDataRangeStruct.KindOFFLibrary = rw.ReadByte();
            displayDataRangeStruct.KindONLibrary = rw.ReadByte();
            displayDataRangeStruct.OffLibraryNo = rw.ReadByte();
            // The layer counts are read before ReadLayerData runs because they tell it how many
            // off-state and on-state layer records to consume from the stream.
            displayDataRangeStruct.OnLibraryNo = rw.ReadByte();
            //mod Start vupkino RelayTerminalSetting id:5305
            ReadLayerData(ref rw, displayDataRangeStruct.OffLibraryNo, displayDataRangeStruct.OnLibraryNo);
            //mod End vupkino RelayTerminalSetting id:5305
        }

        /// <summary>
        /// プライマリパーツデータストラクチャー2を読み込みます
        /// </summary>
        /// <param name="rw"></param>
        protected override void ReadPrimaryDataRange2Struct(BinaryReaderEx rw)
        {
            // A file version such as "1.7.2" compares as IsLess, so the base reader parses the old
            // block into primaryDataRange2Struct. A version of "1.8.0" or later falls through to
            // the 1.8.0 reader below.
            if (Helper.CompareVersion(oldVersionNo, "1.8.0") == WNVManagerConstants.VersionCompareResult.IsLess)
            {
                base.ReadPrimaryDataRange2Struct(rw);
                // The display password group is copied into a local, filled by ref from the old
                // single PasswordGroup value, and then stored back. The old-format write path
                // later emits this derived value.
                ushort passwordGroupDisplay = primaryDataRange2StructNew.PasswordGroupDisplay;
                GetDisplayOrInputPasswordGroupID(primaryDataRange2Struct.PasswordGroup, ref passwordGroupDisplay);
                primaryDataRange2StructNew.PasswordGroupDisplay = passwordGroupDisplay;
                // Returning here keeps the 1.8.0 reader below from reading the stream a second
                // time after the base reader has already consumed the block.
                return;
            }
            // avariable is true only when bits 0, 2 and 3 of DataType are all set. It selects a
            // float encoding over an unsigned-int encoding for the direct maximum and minimum. For
            // example, bits 0 and 2 set with bit 3 clear gives false, so the limits are read as
            // uints.
            var avariable = BitOperations.GetBitAtPosition(primaryDataRange1Struct.DataType, 0);
            avariable = avariable && BitOperations.GetBitAtPosition(primaryDataRange1Struct.DataType, 2);
            avariable = avariable && BitOperations.GetBitAtPosition(primaryDataRange1Struct.DataType, 3);

            // Bits of DataTypeFlag choose, field by field, a device reference instead of a direct
            // value: bit 4 for scroll size, bit 3 for display point, bit 1 for maximum and bit 0
            // for minimum. Each choice changes what is consumed, so the writer tests the same
            // bits.
            if (BitOperations.GetBitAtPosition(primaryDataRange1Struct.DataTypeFlag, 4))
            {
                // スクロールサイズ : デバイス指定の場合
                primaryDataRange2StructNew.ScrollSize.DeviceInfo = ReadDeviceData(rw);
            }
            else
            {
                // スクロールサイズ : 直接 or ローカルワード
                primaryDataRange2StructNew.ScrollSize.Value[0] = rw.ReadShort();
                // The direct form of the scroll size is four consecutive shorts, filling Value[0]
                // to Value[3] in stream order.
                primaryDataRange2StructNew.ScrollSize.Value[1] = rw.ReadShort();
                primaryDataRange2StructNew.ScrollSize.Value[2] = rw.ReadShort();
                primaryDataRange2StructNew.ScrollSize.Value[3] = rw.ReadShort();
            }

            if (BitOperations.GetBitAtPosition(primaryDataRange1Struct.DataTypeFlag, 3))
            {
                // 表示点 : デバイス指定の場合
                primaryDataRange2StructNew.DisplayPoint.DeviceInfo = ReadDeviceData(rw);
            }
            else
            {
                // 表示点 : 直接 or ローカルワード
                primaryDataRange2StructNew.DisplayPoint.Value[0] = rw.ReadShort();
                primaryDataRange2StructNew.DisplayPoint.Value[1] = rw.ReadShort();
                primaryDataRange2StructNew.DisplayPoint.Value[2] = rw.ReadShort();
                primaryDataRange2StructNew.DisplayPoint.Value[3] = rw.ReadShort();
            }

            if (BitOperations.GetBitAtPosition(primaryDataRange1Struct.DataTypeFlag, 1))
            {
                // 最大値 : デバイス指定の場合
                primaryDataRange2StructNew.MaximumStruct.MaxUnionData.MaxDeviceInfo = ReadDeviceData(rw);
            }
            else if (avariable)
            {
                // 最大値 : 直接
                primaryDataRange2StructNew.MaximumStruct.MaxUnionData.FloatMaxValue[0] = rw.ReadSingle();
                // Direct float limits are two 4-byte singles. Whether floats or uints are read
                // depends only on avariable, and the same test decides which union member the
                // writer emits.
                primaryDataRange2StructNew.MaximumStruct.MaxUnionData.FloatMaxValue[1] = rw.ReadSingle();
            }
            else
            {
                // 最大値 : 直接
                primaryDataRange2StructNew.MaximumStruct.MaxUnionData.NonFloatMaxVal[0] = rw.ReadUInt();
                primaryDataRange2StructNew.MaximumStruct.MaxUnionData.NonFloatMaxVal[1] = rw.ReadUInt();
            }

            // A minimum whose bit 0 is set is read as a device reference regardless of avariable.
            // Only when bit 0 is clear does the float-or-uint test apply, exactly as for the
            // maximum.
            if (BitOperations.GetBitAtPosition(primaryDataRange1Struct.DataTypeFlag, 0))
            {
                // 最小値 : デバイス指定の場合
                primaryDataRange2StructNew.MinimumStruct.MinUnionData.MinDeviceInfo = ReadDeviceData(rw);
            }
            else if (avariable)
            {
                // 最小値 : 直接
                primaryDataRange2StructNew.MinimumStruct.MinUnionData.FloatMinValue[0] = rw.ReadSingle();
                primaryDataRange2StructNew.MinimumStruct.MinUnionData.FloatMinValue[1] = rw.ReadSingle();
            }
            else
            {
                // 最小値 : 直接
                primaryDataRange2StructNew.MinimumStruct.MinUnionData.NonFloatMinVal[0] = rw.ReadUInt();
                primaryDataRange2StructNew.MinimumStruct.MinUnionData.NonFloatMinVal[1] = rw.ReadUInt();
            }
            // The fixed tail follows in writer order: two chart points as X/Y shorts, a padding
            // short, the scroll-enable byte, a pad byte, the display password group and two pad
            // bytes.
            primaryDataRange2StructNew.ChartPoint1X = rw.ReadShort();
            primaryDataRange2StructNew.ChartPoint1Y = rw.ReadShort();
            primaryDataRange2StructNew.ChartPoint2X = rw.ReadShort();
            primaryDataRange2StructNew.ChartPoint2Y = rw.ReadShort();
            primaryDataRange2StructNew.Dummy = rw.ReadShort();
            primaryDataRange2StructNew.EnableScroll = rw.ReadByte();

            primaryDataRange2StructNew.Dummy1 = rw.ReadByte();
            primaryDataRange2StructNew.PasswordGroupDisplay = rw.ReadUShort();
            // The array allocated here is replaced by the one ReadBytes returns. Its length also
            // feeds CalculateDisplayDataPointer.
            primaryDataRange2StructNew.Dummy2 = new byte[2];
            primaryDataRange2StructNew.Dummy2 = rw.ReadBytes(2);

            // Three device references follow in the order usable, right, left.
            // CalculateDisplayDataPointer adds their sizes in a different order, which gives the
            // same total.
            usableScrollDeviceStruct = ReadDeviceData(rw);
            rightScrollDeviceStruct = ReadDeviceData(rw);
            leftScrollDeviceStruct = ReadDeviceData(rw);

            // One PENDATA_STRUCT variable is refilled on each pass and added to PenDataStructList.
            // Each pen is 8 bytes in the stream: channel, pad, a 2-byte device number, pad,
            // colour, line type and size. PenNo comes from the first primary block, so a PenNo of
            // 0 reads nothing.
            PENDATA_STRUCT tempPenData = new PENDATA_STRUCT(true);
            for (int i = 0; i < primaryDataRange1Struct.PenNo; i++)
            {
                tempPenData.ChannelNo = rw.ReadByte();
                tempPenData.Dummy = rw.ReadByte();
                tempPenData.DeviceNo = rw.ReadShort();
                tempPenData.Dummy1 = rw.ReadByte();
                tempPenData.LineColor = rw.ReadByte();
                tempPenData.LineType = rw.ReadByte();
                tempPenData.LineSize = rw.ReadByte();
                PenDataStructList.Add(tempPenData);
            }
        }

        /// <summary>
        /// 表示属性情報を書き込みます
        /// </summary>
        /// <param name="bw"></param>
        protected override void WriteDisplayDataRangeStruct(BinaryWriterEx bw)
        {
            // Writes the display block byte for byte as ReadDisplayDataRangeStruct reads it. These
            // 12 bytes plus the layer records are what CalculateAdvancedDataPointer adds on top of
            // the display data pointer.
            bw.WriteShort(displayDataRangeStruct.Width);
            bw.WriteShort(displayDataRangeStruct.Height);
            bw.WriteShort(displayDataRangeStruct.PartsLibraryID);
            bw.WriteShort(displayDataRangeStruct.Dummy);
            bw.WriteByte(displayDataRangeStruct.KindOFFLibrary);
            bw.WriteByte(displayDataRangeStruct.KindONLibrary);
            bw.WriteByte(displayDataRangeStruct.OffLibraryNo);
            bw.WriteByte(displayDataRangeStruct.OnLibraryNo);
            //mod Start vupkino RelayTerminalSetting id:5305
            WriteLayerData(ref bw, displayDataRangeStruct.OffLibraryNo, displayDataRangeStruct.OnLibraryNo);
            //mod End vupkino RelayTerminalSetting id:5305
        }

        /// <summary>
        /// プライマリパーツデータストラクチャ2を書き込みます
        /// </summary>
        /// <param name="bw"></param>
        protected override void WritePrimaryDataRange2Struct(BinaryWriterEx bw)
        {
            // This uses the same version test as the reader. An instance loaded from a pre-1.8.0
            // file still holds its values in primaryDataRange2Struct, so this branch writes them
            // out in the 1.8.0 layout, and the file reads back through the new reader.
            if (Helper.CompareVersion(oldVersionNo, "1.8.0") == WNVManagerConstants.VersionCompareResult.IsLess)
            {
                // The float test and the flag bits come from primaryDataRange1Struct, which both
                // paths share, so each field is written in the same device or direct form it was
                // read with.
                var avariable = BitOperations.GetBitAtPosition(primaryDataRange1Struct.DataType, 0);
                avariable = avariable && BitOperations.GetBitAtPosition(primaryDataRange1Struct.DataType, 2);
                avariable = avariable && BitOperations.GetBitAtPosition(primaryDataRange1Struct.DataType, 3);

                if (BitOperations.GetBitAtPosition(primaryDataRange1Struct.DataTypeFlag, 4))
                {
                    // スクロールサイズ : デバイス指定の場合
                    WriteDeviceData(ref bw, primaryDataRange2Struct.ScrollSize.DeviceInfo);
                }
                else
                {
                    // スクロールサイズ : 直接 or ローカルワード
                    bw.WriteShort(primaryDataRange2Struct.ScrollSize.Value[0]);
                    bw.WriteShort(primaryDataRange2Struct.ScrollSize.Value[1]);
                    bw.WriteShort(primaryDataRange2Struct.ScrollSize.Value[2]);
                    bw.WriteShort(primaryDataRange2Struct.ScrollSize.Value[3]);
                }

                if (BitOperations.GetBitAtPosition(primaryDataRange1Struct.DataTypeFlag, 3))
                {
                    // 表示点 : デバイス指定の場合
                    WriteDeviceData(ref bw, primaryDataRange2Struct.DisplayPoint.DeviceInfo);
                }
                else
                {
                    // 表示点 : 直接 or ローカルワード
                    bw.WriteShort(primaryDataRange2Struct.DisplayPoint.Value[0]);
                    bw.WriteShort(primaryDataRange2Struct.DisplayPoint.Value[1]);
                    bw.WriteShort(primaryDataRange2Struct.DisplayPoint.Value[2]);
                    bw.WriteShort(primaryDataRange2Struct.DisplayPoint.Value[3]);
                }

                if (BitOperations.GetBitAtPosition(primaryDataRange1Struct.DataTypeFlag, 1))
                {
                    // 最大値 : デバイス指定の場合
                    WriteDeviceData(ref bw, primaryDataRange2Struct.MaximumStruct.MaxUnionData.MaxDeviceInfo);
                }
                else if (avariable)
                {
                    // 最大値 : 直接
                    bw.WriteFloat(primaryDataRange2Struct.MaximumStruct.MaxUnionData.FloatMaxValue[0]);
                    bw.WriteFloat(primaryDataRange2Struct.MaximumStruct.MaxUnionData.FloatMaxValue[1]);
                }
                else
                {
                    // 最大値 : 直接
                    bw.WriteUInt(primaryDataRange2Struct.MaximumStruct.MaxUnionData.NonFloatMaxVal[0]);
                    bw.WriteUInt(primaryDataRange2Struct.MaximumStruct.MaxUnionData.NonFloatMaxVal[1]);
                }

                if (BitOperations.GetBitAtPosition(primaryDataRange1Struct.DataTypeFlag, 0))
                {
                    // 最小値 : デバイス指定の場合
                    WriteDeviceData(ref bw, primaryDataRange2Struct.MinimumStruct.MinUnionData.MinDeviceInfo);
                }
                else if (avariable)
                {
                    // 最小値 : 直接
                    bw.WriteFloat(primaryDataRange2Struct.MinimumStruct.MinUnionData.FloatMinValue[0]);
                    bw.WriteFloat(primaryDataRange2Struct.MinimumStruct.MinUnionData.FloatMinValue[1]);
                }
                else
                {
                    // 最小値 : 直接
                    bw.WriteUInt(primaryDataRange2Struct.MinimumStruct.MinUnionData.NonFloatMinVal[0]);
                    bw.WriteUInt(primaryDataRange2Struct.MinimumStruct.MinUnionData.NonFloatMinVal[1]);
                }

                // The chart points, padding and scroll-enable byte come from the old struct, where
                // the base reader stored them.
                bw.WriteShort(primaryDataRange2Struct.ChartPoint1X);
                bw.WriteShort(primaryDataRange2Struct.ChartPoint1Y);
                bw.WriteShort(primaryDataRange2Struct.ChartPoint2X);
                bw.WriteShort(primaryDataRange2Struct.ChartPoint2Y);
                bw.WriteShort(primaryDataRange2Struct.Dummy);
                bw.WriteByte(primaryDataRange2Struct.EnableScroll);
                // The pad byte, the password group derived during the read and the two trailing
                // pad bytes are taken from primaryDataRange2StructNew.
                bw.WriteByte(primaryDataRange2StructNew.Dummy1);
                bw.WriteUShort(primaryDataRange2StructNew.PasswordGroupDisplay);
                bw.Write(primaryDataRange2StructNew.Dummy2);

                // The scroll devices and pen list are shared fields, so both paths write them the
                // same way and in the same order as the reader.
                WriteDeviceData(ref bw, usableScrollDeviceStruct);
                WriteDeviceData(ref bw, rightScrollDeviceStruct);
                WriteDeviceData(ref bw, leftScrollDeviceStruct);

                // Indexing from 0 to PenNo-1 requires PenDataStructList to hold at least PenNo
                // entries. A PenNo of 0 writes no pen records.
                for (int i = 0; i < primaryDataRange1Struct.PenNo; i++)
                {
                    bw.WriteByte(PenDataStructList[i].ChannelNo);
                    bw.WriteByte(PenDataStructList[i].Dummy);
                    bw.WriteShort(PenDataStructList[i].DeviceNo);
                    bw.WriteByte(PenDataStructList[i].Dummy1);
                    bw.WriteByte(PenDataStructList[i].LineColor);
                    bw.WriteByte(PenDataStructList[i].LineType);
                    bw.WriteByte(PenDataStructList[i].LineSize);
                }
                // Returning here keeps the writer below from emitting the block a second time.
                return;
            }
            // On the current-format path every field comes from primaryDataRange2StructNew, in the
            // same order and with the same flag tests as the 1.8.0 reader, so the output reads
            // back unchanged.
            var avariable1 = BitOperations.GetBitAtPosition(primaryDataRange1Struct.DataType, 0);
            avariable1 = avariable1 && BitOperations.GetBitAtPosition(primaryDataRange1Struct.DataType, 2);
            avariable1 = avariable1 && BitOperations.GetBitAtPosition(primaryDataRange1Struct.DataType, 3);

            // A set bit 4 writes the scroll size as a device reference. A clear bit writes four
            // shorts, matching the reader's two branches.
            if (BitOperations.GetBitAtPosition(primaryDataRange1Struct.DataTypeFlag, 4))
            {
                // スクロールサイズ : デバイス指定の場合
                WriteDeviceData(ref bw, primaryDataRange2StructNew.ScrollSize.DeviceInfo);
            }
            else
            {
                // スクロールサイズ : 直接 or ローカルワード
                bw.WriteShort(primaryDataRange2StructNew.ScrollSize.Value[0]);
                bw.WriteShort(primaryDataRange2StructNew.ScrollSize.Value[1]);
                bw.WriteShort(primaryDataRange2StructNew.ScrollSize.Value[2]);
                bw.WriteShort(primaryDataRange2StructNew.ScrollSize.Value[3]);
            }

            if (BitOperations.GetBitAtPosition(primaryDataRange1Struct.DataTypeFlag, 3))
            {
                // 表示点 : デバイス指定の場合
                WriteDeviceData(ref bw, primaryDataRange2StructNew.DisplayPoint.DeviceInfo);
            }
            else
            {
                // 表示点 : 直接 or ローカルワード
                bw.WriteShort(primaryDataRange2StructNew.DisplayPoint.Value[0]);
                bw.WriteShort(primaryDataRange2StructNew.DisplayPoint.Value[1]);
                bw.WriteShort(primaryDataRange2StructNew.DisplayPoint.Value[2]);
                bw.WriteShort(primaryDataRange2StructNew.DisplayPoint.Value[3]);
            }

            // With bit 1 set the maximum is written as a device reference whatever avariable1 is.
            // Only when bit 1 is clear does the float-or-uint choice apply.
            if (BitOperations.GetBitAtPosition(primaryDataRange1Struct.DataTypeFlag, 1))
            {
                // 最大値 : デバイス指定の場合
                WriteDeviceData(ref bw, primaryDataRange2StructNew.MaximumStruct.MaxUnionData.MaxDeviceInfo);
            }
            else if (avariable1)
            {
                // 最大値 : 直接
                bw.WriteFloat(primaryDataRange2StructNew.MaximumStruct.MaxUnionData.FloatMaxValue[0]);
                bw.WriteFloat(primaryDataRange2StructNew.MaximumStruct.MaxUnionData.FloatMaxValue[1]);
            }
            else
            {
                // 最大値 : 直接
                bw.WriteUInt(primaryDataRange2StructNew.MaximumStruct.MaxUnionData.NonFloatMaxVal[0]);
                bw.WriteUInt(primaryDataRange2StructNew.MaximumStruct.MaxUnionData.NonFloatMaxVal[1]);
            }

            if (BitOperations.GetBitAtPosition(primaryDataRange1Struct.DataTypeFlag, 0))
            {
                // 最小値 : デバイス指定の場合
                WriteDeviceData(ref bw, primaryDataRange2StructNew.MinimumStruct.MinUnionData.MinDeviceInfo);
            }
            else if (avariable1)
            {
                // 最小値 : 直接
                bw.WriteFloat(primaryDataRange2StructNew.MinimumStruct.MinUnionData.FloatMinValue[0]);
                bw.WriteFloat(primaryDataRange2StructNew.MinimumStruct.MinUnionData.FloatMinValue[1]);
            }
            else
            {
                // 最小値 : 直接
                bw.WriteUInt(primaryDataRange2StructNew.MinimumStruct.MinUnionData.NonFloatMinVal[0]);
                bw.WriteUInt(primaryDataRange2StructNew.MinimumStruct.MinUnionData.NonFloatMinVal[1]);
            }

            // This tail mirrors the reader's fixed fields. Dummy2 is written as raw bytes, so its
            // array length decides how many bytes appear here.
            bw.WriteShort(primaryDataRange2StructNew.ChartPoint1X);
            bw.WriteShort(primaryDataRange2StructNew.ChartPoint1Y);
            bw.WriteShort(primaryDataRange2StructNew.ChartPoint2X);
            bw.WriteShort(primaryDataRange2StructNew.ChartPoint2Y);
            bw.WriteShort(primaryDataRange2StructNew.Dummy);
            bw.WriteByte(primaryDataRange2StructNew.EnableScroll);
            bw.WriteByte(primaryDataRange2StructNew.Dummy1);
            bw.WriteUShort(primaryDataRange2StructNew.PasswordGroupDisplay);
            bw.Write(primaryDataRange2StructNew.Dummy2);

            // The three scroll device references are written in the same usable, right, left order
            // the reader expects.
            WriteDeviceData(ref bw, usableScrollDeviceStruct);
            WriteDeviceData(ref bw, rightScrollDeviceStruct);
            WriteDeviceData(ref bw, leftScrollDeviceStruct);

            // Each pen emits the same 8-byte sequence the reader consumes, so field order must
            // stay matched between the two loops.
            for (int i = 0; i < primaryDataRange1Struct.PenNo; i++)
            {
                bw.WriteByte(PenDataStructList[i].ChannelNo);
                bw.WriteByte(PenDataStructList[i].Dummy);
                bw.WriteShort(PenDataStructList[i].DeviceNo);
                bw.WriteByte(PenDataStructList[i].Dummy1);
                bw.WriteByte(PenDataStructList[i].LineColor);
                bw.WriteByte(PenDataStructList[i].LineType);
                bw.WriteByte(PenDataStructList[i].LineSize);
            }
        }

        /// <summary>
        /// パーツサイズを算出します
        /// 保存ファイルのアクション開始ポインタを設定
        /// </summary>
        public override uint GetSize()
        {
            // Both offsets are stored in actionDataRangeStruct before base.GetSize runs, so the
            // action block carries offsets that match the current pen count and layer counts.
            actionDataRangeStruct.DisplayDataPointer = CalculateDisplayDataPointer();
            actionDataRangeStruct.AdvancedDataPointer = CalculateAdvancedDataPointer();

            return base.GetSize();
        }

        /// <summary>
        /// 表示デバイスデータポインタを計算します。
        /// </summary>
        /// <returns></returns>
        protected virtual int CalculateDisplayDataPointer()
        {
            // The offset of the display data is the sum of the header, the action block, the first
            // primary block field by field, the register device, the second primary block, the
            // three scroll devices and then the pens.
            int displayDataPointer = 0;
            // Each of the four selectable fields is counted at the size of its device-info form,
            // whatever DataTypeFlag holds. Dummy2 is counted by its array length rather than by
            // Marshal.SizeOf.
            displayDataPointer = headerRangeStruct.HeaderSize +
                                 Marshal.SizeOf(actionDataRangeStruct) +
                                 Marshal.SizeOf(primaryDataRange1Struct.Dummy[0]) +
                                 Marshal.SizeOf(primaryDataRange1Struct.Dummy[1]) +
                                 Marshal.SizeOf(primaryDataRange1Struct.LayerFlg) +
                                 Marshal.SizeOf(primaryDataRange1Struct.DataTypeFlag) +
                                 Marshal.SizeOf(primaryDataRange1Struct.TrendType) +
                                 Marshal.SizeOf(primaryDataRange1Struct.PenNo) +
                                 Marshal.SizeOf(primaryDataRange1Struct.DataType) +
                                 Marshal.SizeOf(primaryDataRange1Struct.PlateColor) +
                                 Marshal.SizeOf(registerDeviceStruct) +
                                 Marshal.SizeOf(primaryDataRange2StructNew.ScrollSize.DeviceInfo) +
                                 Marshal.SizeOf(primaryDataRange2StructNew.DisplayPoint.DeviceInfo) +
                                 Marshal.SizeOf(primaryDataRange2StructNew.MaximumStruct.MaxUnionData.MaxDeviceInfo) +
                                 Marshal.SizeOf(primaryDataRange2StructNew.MinimumStruct.MinUnionData.MinDeviceInfo) +
                                 Marshal.SizeOf(primaryDataRange2StructNew.ChartPoint1X) +
                                 Marshal.SizeOf(primaryDataRange2StructNew.ChartPoint1Y) +
                                 Marshal.SizeOf(primaryDataRange2StructNew.ChartPoint2X) +
                                 Marshal.SizeOf(primaryDataRange2StructNew.ChartPoint2Y) +
                                 Marshal.SizeOf(primaryDataRange2StructNew.Dummy) +
                                 Marshal.SizeOf(primaryDataRange2StructNew.EnableScroll) +
                                 Marshal.SizeOf(primaryDataRange2StructNew.Dummy1) +
                                 Marshal.SizeOf(primaryDataRange2StructNew.PasswordGroupDisplay) +
                                 primaryDataRange2StructNew.Dummy2.Length +
                                 Marshal.SizeOf(usableScrollDeviceStruct) +
                                 Marshal.SizeOf(leftScrollDeviceStruct) +
                                 Marshal.SizeOf(rightScrollDeviceStruct);

            PENDATA_STRUCT tempPenData = new PENDATA_STRUCT(true);
            // The pen area is the marshalled size of one pen struct times PenNo. For example, a
            // PenNo of 4 adds four pen sizes, and a PenNo of 0 adds nothing.
            displayDataPointer += Marshal.SizeOf(tempPenData) * primaryDataRange1Struct.PenNo;
            return displayDataPointer;
        }

        /// <summary>
        /// 高度デバイスデータポインタを計算します。
        /// </summary>
        /// <returns></returns>
        protected virtual int CalculateAdvancedDataPointer()
        {
            int advancedDataPointer = 0;
            // This starts from the display offset. Because that method is virtual, an override of
            // it also shifts this result.
            advancedDataPointer = CalculateDisplayDataPointer();
            // Four shorts at 2 bytes each and four bytes at 1 byte each add 8 + 4 = 12 bytes, the
            // same amount WriteDisplayDataRangeStruct writes.
            advancedDataPointer += Marshal.SizeOf(displayDataRangeStruct.Width) +
                                  Marshal.SizeOf(displayDataRangeStruct.Height) +
                                  Marshal.SizeOf(displayDataRangeStruct.PartsLibraryID) +
                                  Marshal.SizeOf(displayDataRangeStruct.Dummy) +
                                  Marshal.SizeOf(displayDataRangeStruct.KindOFFLibrary) +
                                  Marshal.SizeOf(displayDataRangeStruct.KindONLibrary) +
                                  Marshal.SizeOf(displayDataRangeStruct.OffLibraryNo) +
                                  Marshal.SizeOf(displayDataRangeStruct.OnLibraryNo);

            // One marshalled layer size is added per off-state and per on-state layer. For
            // example, an OffLibraryNo of 2 and an OnLibraryNo of 3 add five layer sizes, and
            // counts of 0 add nothing.
            LayerDataCDC.LAYERDATA_STRUCT tempLayerStruct = new LayerDataCDC.LAYERDATA_STRUCT();
            for (int i = 0; i < displayDataRangeStruct.OffLibraryNo; i++)
            {
                advancedDataPointer += Marshal.SizeOf(tempLayerStruct);
            }
            for (int i = 0; i < displayDataRangeStruct.OnLibraryNo; i++)
            {
                advancedDataPointer += Marshal.SizeOf(tempLayerStruct);
            }
            // The result is the offset just past the last layer record, where the advanced data
            // begins.
            return advancedDataPointer;
        }
    }
}

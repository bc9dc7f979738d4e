/*
 * Adds a 1.8.0 record layout to the video display part and chooses between it and the base
 * handling using the serializer version captured when the object is built. When that version
 * compares as less than 1.8.0, the read, the layer accessors and the write go through the base
 * record. On that path the read also splits the old password group into display and input IDs,
 * which the write then emits. Otherwise everything reads and writes primaryDataRangeStructNew one
 * field at a time. The reported size is a sum of the new record's field widths on either path.
 */
using System;
using System.Runtime.InteropServices;
using WindOINV3.Common.Enums;
using WindOINV3.Serialization;
using WindOINV4.VersionUpBase.Core;
using WindOINV3.Common.HelperClasses;
using WindOINV4.VersionUpBase.Enums;
using System.IO;

namespace WindOINV4.VersionUpBase.PartObjects
{
    public class VideoDisplaySOBaseV180 : VideoDisplaySOBase
    {
        #region インスタンス変数

        /// <summary>
        /// プライマリデータ範囲（パーツ固有）構造体
        /// </summary>
        protected PRIMARY_DATA_RANGE_STRUCT_NEW primaryDataRangeStructNew;

        /// <summary>
        /// Serializer version captured once in the constructor. Each version-dependent method
        /// compares it with "1.8.0", so a later change of
        /// SerializationManagerBase.Default.VersionNo does not switch the path of an existing
        /// instance.
        /// </summary>
        protected string oldVersionNo;

        #endregion

        #region コンストラクタ
        public VideoDisplaySOBaseV180()
        {
            // The read loops below use the lengths of this record's arrays, so they depend on this
            // initializer having allocated them.
            this.primaryDataRangeStructNew = new PRIMARY_DATA_RANGE_STRUCT_NEW(true);

            this.oldVersionNo = SerializationManagerBase.Default.VersionNo;
        }
        #endregion

        /// <summary>
        /// プライマリデータ範囲（パーツ固有）の読み込み処理
        /// </summary>
        /// <param name="br">BinaryReader</param>
        protected override void ReadPrimaryDataRangeStruct(ref BinaryReaderEx br)
        {
            // Only an IsLess result selects the legacy path. Any other result reads the 1.8.0
            // layout.
            if (WindOINV3.CDC.Helper.CompareVersion(this.oldVersionNo, "1.8.0") == WNVManagerConstants.VersionCompareResult.IsLess)
            {
                // The base read fills primaryDataRangeStruct, not the new record. The new record
                // keeps its constructor values except for the two password-group IDs set next.
                base.ReadPrimaryDataRangeStruct(ref br);

                // Splits the legacy passwordGroup into display and input IDs, written by ref
                // straight into the new record. The legacy branch of the write emits these two
                // values, so it depends on this call having run first.
                this.GetDisplayAndInputPasswordGroupID(this.primaryDataRangeStruct.passwordGroup, ref this.primaryDataRangeStructNew.PasswordGroupDisplay, ref this.primaryDataRangeStructNew.PasswordGroupInput);
            }
            else
            {
                // Each read must match the else branch of WritePrimaryDataRangeStruct and the
                // terms of GetPrimaryDataRangeStructSize, in both order and width.
                this.primaryDataRangeStructNew.PlayMode = br.ReadByte();
                this.primaryDataRangeStructNew.Layer = br.ReadByte();
                this.primaryDataRangeStructNew.ComplexID = br.ReadShort();
                this.primaryDataRangeStructNew.DispAreaWidth = br.ReadUShort();
                this.primaryDataRangeStructNew.DispAreaHeight = br.ReadUShort();
                this.primaryDataRangeStructNew.DispAreaXpos = br.ReadUShort();
                this.primaryDataRangeStructNew.DispAreaYpos = br.ReadUShort();
                this.primaryDataRangeStructNew.DisplayInput = br.ReadByte();
                this.primaryDataRangeStructNew.ImageEnable = br.ReadByte();
                this.primaryDataRangeStructNew.SoundEnable = br.ReadByte();
                this.primaryDataRangeStructNew.LoopEnable = br.ReadByte();
                this.primaryDataRangeStructNew.AutoPlayEnable = br.ReadByte();
                this.primaryDataRangeStructNew.FullScreenEnable = br.ReadByte();
                // Kept as Dummy1 here, while V0111 stores a recording channel at this position.
                this.primaryDataRangeStructNew.Dummy1 = br.ReadByte();
                this.primaryDataRangeStructNew.Dummy2 = br.ReadByte();
                this.primaryDataRangeStructNew.InitPlayListNum = br.ReadUShort();
                this.primaryDataRangeStructNew.InitPlayProgNum = br.ReadUShort();
                this.primaryDataRangeStructNew.Dummy3 = br.ReadInt32();

                for (int i = 0; i < this.primaryDataRangeStructNew.ProgramList.Length; i++)
                {
                    this.primaryDataRangeStructNew.ProgramList[i] = br.ReadUShort();
                }

                this.primaryDataRangeStructNew.Magnification = br.ReadInt32();
                // Dummy4 and Dummy5 cover the position where V0111 stores the full-screen device
                // entry.
                this.primaryDataRangeStructNew.Dummy4 = br.ReadInt32();
                this.primaryDataRangeStructNew.Dummy5 = br.ReadInt32();
                this.primaryDataRangeStructNew.Dummy6 = br.ReadInt32();
                this.primaryDataRangeStructNew.Dummy7 = br.ReadInt32();
                // [1.8.1 Bata01] 長方形かどうかに関わらず、共通項目のPlate Color 1のデータを追加
                this.primaryDataRangeStructNew.PlateColor1 = br.ReadByte();

                // Unlike the V0112 read, this one fills the reserved arrays element by element, so
                // their lengths stay those set by the initializer.
                for (int i = 0; i < this.primaryDataRangeStructNew.Dummy8.Length; i++)
                {
                    this.primaryDataRangeStructNew.Dummy8[i] = br.ReadByte();
                }

                this.primaryDataRangeStructNew.PlaAxs = br.ReadShort();
                this.primaryDataRangeStructNew.PlaAys = br.ReadShort();
                this.primaryDataRangeStructNew.PlaAxe = br.ReadShort();
                this.primaryDataRangeStructNew.PlaAye = br.ReadShort();
                this.primaryDataRangeStructNew.PasswordGroupDisplay = br.ReadUShort();
                this.primaryDataRangeStructNew.PasswordGroupInput = br.ReadUShort();

                for (int i = 0; i < this.primaryDataRangeStructNew.Dummy10.Length; i++)
                {
                    this.primaryDataRangeStructNew.Dummy10[i] = br.ReadByte();
                }
            }
        }

        /// <summary>
        /// レイヤ順位の変更
        /// </summary>
        /// <param name="layer">変更先のレイヤ順</param>
        public override void UpdateLayerOrder(LayerOrderFrontBackBase layer)
        {
            // Pre-1.8.0 objects keep the layer in the base record and others in the new record's
            // Layer byte. Using the same version test as the read and write keeps the layer in the
            // record that actually gets serialized.
            if (WindOINV3.CDC.Helper.CompareVersion(oldVersionNo, "1.8.0") == WNVManagerConstants.VersionCompareResult.IsLess)
            {
                base.UpdateLayerOrder(layer);
            }
            else
            {
                // The enum value is narrowed to a byte, the width the layout stores.
                this.primaryDataRangeStructNew.Layer = (byte)layer;
            }

        }

        public override LayerOrderFrontBackBase GetLayerOrder()
        {
            if (WindOINV3.CDC.Helper.CompareVersion(oldVersionNo, "1.8.0") == WNVManagerConstants.VersionCompareResult.IsLess)
            {
                return base.GetLayerOrder();
            }
            else
            {
                // Enum.ToObject accepts any byte value, including ones with no named member, so an
                // unrecognized layer read from a file comes back unchecked.
                return (LayerOrderFrontBackBase)Enum.ToObject(typeof(LayerOrderFrontBackBase), this.primaryDataRangeStructNew.Layer);
            }
        }

        /// <summary>
        /// プライマリデータ範囲（パーツ固有）の書き込み処理
        /// </summary>
        /// <param name="bw">BinaryWriter</param>
        protected override void WritePrimaryDataRangeStruct(ref BinaryWriterEx bw)
        {
       
            // The legacy branch writes the base record, using the same field sequence as the 1.8.0
            // branch below.
            if (WindOINV3.CDC.Helper.CompareVersion(this.oldVersionNo, "1.8.0") == WNVManagerConstants.VersionCompareResult.IsLess)
            {
                bw.WriteByte(this.primaryDataRangeStruct.playMode);
                bw.WriteByte(this.primaryDataRangeStruct.layer);
                bw.WriteShort(this.primaryDataRangeStruct.complexID);
                bw.WriteShort(this.primaryDataRangeStruct.dispAreaWidth);
                bw.WriteShort(this.primaryDataRangeStruct.dispAreaHeight);
                bw.WriteShort(this.primaryDataRangeStruct.dispAreaXpos);
                bw.WriteShort(this.primaryDataRangeStruct.dispAreaYpos);
                bw.WriteByte(this.primaryDataRangeStruct.displayInput);
                bw.WriteByte(this.primaryDataRangeStruct.imageEnable);
                bw.WriteByte(this.primaryDataRangeStruct.soundEnable);
                bw.WriteByte(this.primaryDataRangeStruct.loopEnable);
                bw.WriteByte(this.primaryDataRangeStruct.autoPlayEnable);
                bw.WriteByte(this.primaryDataRangeStruct.fullScreenEnable);
                bw.WriteByte(this.primaryDataRangeStruct.dummy1);
                bw.WriteByte(this.primaryDataRangeStruct.dummy2);
                bw.WriteShort(this.primaryDataRangeStruct.initPlayListNum);
                bw.WriteShort(this.primaryDataRangeStruct.initPlayProgNum);
                bw.WriteInt(this.primaryDataRangeStruct.dummy3);

                for (int i = 0; i < this.primaryDataRangeStruct.programList.Length; i++)
                {
                    bw.WriteShort(this.primaryDataRangeStruct.programList[i]);
                }

                bw.WriteInt(this.primaryDataRangeStruct.magnification);
                bw.WriteInt(this.primaryDataRangeStruct.dummy4);
                bw.WriteInt(this.primaryDataRangeStruct.dummy5);
                bw.WriteInt(this.primaryDataRangeStruct.dummy6);
                bw.WriteInt(this.primaryDataRangeStruct.dummy7);
                bw.WriteByte(this.primaryDataRangeStruct.plateColor1);

                for (int i = 0; i < this.primaryDataRangeStruct.dummy8.Length; i++)
                {
                    bw.WriteByte(this.primaryDataRangeStruct.dummy8[i]);
                }

                bw.WriteShort(this.primaryDataRangeStruct.plaAxs);
                bw.WriteShort(this.primaryDataRangeStruct.plaAys);
                bw.WriteShort(this.primaryDataRangeStruct.plaAxe);
                bw.WriteShort(this.primaryDataRangeStruct.plaAye);
                // These two IDs come from the new record, filled during the read by
                // GetDisplayAndInputPasswordGroupID. The base record's single passwordGroup is not
                // written here.
                bw.WriteUShort(this.primaryDataRangeStructNew.PasswordGroupDisplay);
                bw.WriteUShort(this.primaryDataRangeStructNew.PasswordGroupInput);

                for (int i = 0; i < this.primaryDataRangeStruct.dummy10.Length; i++)
                {
                    bw.WriteByte(this.primaryDataRangeStruct.dummy10[i]);
                }
            }
            else
            {
                // Same sequence as the 1.8.0 read above, field for field.
                bw.WriteByte(this.primaryDataRangeStructNew.PlayMode);
                bw.WriteByte(this.primaryDataRangeStructNew.Layer);
                bw.WriteShort(this.primaryDataRangeStructNew.ComplexID);
                bw.WriteShort(this.primaryDataRangeStructNew.DispAreaWidth);
                bw.WriteShort(this.primaryDataRangeStructNew.DispAreaHeight);
                bw.WriteShort(this.primaryDataRangeStructNew.DispAreaXpos);
                bw.WriteShort(this.primaryDataRangeStructNew.DispAreaYpos);
                bw.WriteByte(this.primaryDataRangeStructNew.DisplayInput);
                bw.WriteByte(this.primaryDataRangeStructNew.ImageEnable);
                bw.WriteByte(this.primaryDataRangeStructNew.SoundEnable);
                bw.WriteByte(this.primaryDataRangeStructNew.LoopEnable);
                bw.WriteByte(this.primaryDataRangeStructNew.AutoPlayEnable);
                bw.WriteByte(this.primaryDataRangeStructNew.FullScreenEnable);
                bw.WriteByte(this.primaryDataRangeStructNew.Dummy1);
                bw.WriteByte(this.primaryDataRangeStructNew.Dummy2);
                bw.WriteShort(this.primaryDataRangeStructNew.InitPlayListNum);
                bw.WriteShort(this.primaryDataRangeStructNew.InitPlayProgNum);
                bw.WriteInt(this.primaryDataRangeStructNew.Dummy3);

                for (int i = 0; i < this.primaryDataRangeStructNew.ProgramList.Length; i++)
                {
                    bw.WriteShort(this.primaryDataRangeStructNew.ProgramList[i]);
                }

                bw.WriteInt(this.primaryDataRangeStructNew.Magnification);
                bw.WriteInt(this.primaryDataRangeStructNew.Dummy4);
                bw.WriteInt(this.primaryDataRangeStructNew.Dummy5);
                bw.WriteInt(this.primaryDataRangeStructNew.Dummy6);
                bw.WriteInt(this.primaryDataRangeStructNew.Dummy7);
                // [1.8.1] 長方形かどうかに関わらず、共通項目のPlate Color 1のデータを追加
                bw.WriteByte(this.primaryDataRangeStructNew.PlateColor1);
                for (int i = 0; i < this.primaryDataRangeStructNew.Dummy8.Length; i++)
                {
                    bw.WriteByte(this.primaryDataRangeStructNew.Dummy8[i]);
                }

                bw.WriteShort(this.primaryDataRangeStructNew.PlaAxs);
                bw.WriteShort(this.primaryDataRangeStructNew.PlaAys);
                bw.WriteShort(this.primaryDataRangeStructNew.PlaAxe);
                bw.WriteShort(this.primaryDataRangeStructNew.PlaAye);
                bw.WriteUShort(this.primaryDataRangeStructNew.PasswordGroupDisplay);
                bw.WriteUShort(this.primaryDataRangeStructNew.PasswordGroupInput);

                // The 1.8.0 record ends with this reserved block on both branches.
                for (int i = 0; i < this.primaryDataRangeStructNew.Dummy10.Length; i++)
                {
                    bw.WriteByte(this.primaryDataRangeStructNew.Dummy10[i]);
                }
            }
        }

        /// <summary>
        /// プライマリデータ範囲（パーツ固有）構造体の長さを取得する
        /// </summary>
        /// <returns>構造体長さ</returns>
        protected override int GetPrimaryDataRangeStructSize()
        {
            // Sums the unmanaged width of each field, boxed to an object, so byte, short or
            // ushort, and int fields count 1, 2 and 4 bytes. Arrays are added by hand: ProgramList
            // at two bytes per entry, so 8 entries give 16, and the byte arrays at one byte each.
            // Unlike the whole-struct Marshal.SizeOf used by V0111, this sum has no alignment
            // padding. It follows the new record even when the legacy branch wrote from the base
            // record, and every term must stay in step with the write.
            return Marshal.SizeOf(this.primaryDataRangeStructNew.PlayMode)
                + Marshal.SizeOf(this.primaryDataRangeStructNew.Layer)
                + Marshal.SizeOf(this.primaryDataRangeStructNew.ComplexID)
                + Marshal.SizeOf(this.primaryDataRangeStructNew.DispAreaWidth)
                + Marshal.SizeOf(this.primaryDataRangeStructNew.DispAreaHeight)
                + Marshal.SizeOf(this.primaryDataRangeStructNew.DispAreaXpos)
                + Marshal.SizeOf(this.primaryDataRangeStructNew.DispAreaYpos)
                + Marshal.SizeOf(this.primaryDataRangeStructNew.DisplayInput)
                + Marshal.SizeOf(this.primaryDataRangeStructNew.ImageEnable)
                + Marshal.SizeOf(this.primaryDataRangeStructNew.SoundEnable)
                + Marshal.SizeOf(this.primaryDataRangeStructNew.LoopEnable)
                + Marshal.SizeOf(this.primaryDataRangeStructNew.AutoPlayEnable)
                + Marshal.SizeOf(this.primaryDataRangeStructNew.FullScreenEnable)
                + Marshal.SizeOf(this.primaryDataRangeStructNew.Dummy1)
                + Marshal.SizeOf(this.primaryDataRangeStructNew.Dummy2)
                + Marshal.SizeOf(this.primaryDataRangeStructNew.InitPlayListNum)
                + Marshal.SizeOf(this.primaryDataRangeStructNew.InitPlayProgNum)
                + Marshal.SizeOf(this.primaryDataRangeStructNew.Dummy3)
                + this.primaryDataRangeStructNew.ProgramList.Length * 2
                + Marshal.SizeOf(this.primaryDataRangeStructNew.Magnification)
                + Marshal.SizeOf(this.primaryDataRangeStructNew.Dummy4)
                + Marshal.SizeOf(this.primaryDataRangeStructNew.Dummy5)
                + Marshal.SizeOf(this.primaryDataRangeStructNew.Dummy6)
                + Marshal.SizeOf(this.primaryDataRangeStructNew.Dummy7)
                + Marshal.SizeOf(this.primaryDataRangeStructNew.PlateColor1)
                + this.primaryDataRangeStructNew.Dummy8.Length
                + Marshal.SizeOf(this.primaryDataRangeStructNew.PlaAxs)
                + Marshal.SizeOf(this.primaryDataRangeStructNew.PlaAys)
                + Marshal.SizeOf(this.primaryDataRangeStructNew.PlaAxe)
                + Marshal.SizeOf(this.primaryDataRangeStructNew.PlaAye)
                + Marshal.SizeOf(this.primaryDataRangeStructNew.PasswordGroupDisplay)
                + Marshal.SizeOf(this.primaryDataRangeStructNew.PasswordGroupInput)
                + this.primaryDataRangeStructNew.Dummy10.Length;
        }
    }
}

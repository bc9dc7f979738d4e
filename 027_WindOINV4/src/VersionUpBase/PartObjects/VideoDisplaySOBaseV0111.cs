/*
 * Extends the 1.8.0 video display part with an extended fixed-layout record. That record holds a
 * recording channel byte and a full-screen device entry at the positions the 1.8.0 read treats as
 * Dummy1 and as Dummy4 and Dummy5. The constructor fills the record with defaults after the base
 * constructor has built the 1.8.0 record and captured the serializer version. The write takes
 * nearly every field from the inherited 1.8.0 record and only the recording channel and
 * full-screen device from the extended one, so whatever fills those two fields before writing
 * decides what goes out. The reported size comes from marshalling the whole extended struct.
 */
using System;
using System.Runtime.InteropServices;
using WindLDR.Globals;
using WindOINV3.Common.Enums;
using WindOINV3.Serialization;
using WindOINV4.VersionUpBase.Core;
using WindOINV3.Common.HelperClasses;
using WindOINV4.VersionUpBase.Enums;
using System.IO;

namespace WindOINV4.VersionUpBase.PartObjects
{
    public class VideoDisplaySOBaseV0111 : VideoDisplaySOBaseV180
    {

        #region Version 1.8.0の構造体（1.8.1 Bata03で追加された構造体）
        /// <summary>
        /// Serialization below writes and reads this record one field at a time in declaration
        /// order. Inserting, removing or retyping a member therefore has to be mirrored in every
        /// read and write of it and in the size calculation.
        /// </summary>
        public struct PRIMARY_DATA_RANGE_STRUCT_V0111
        {
            public byte PlayMode;
            public byte Layer;
            public short ComplexID;
            public ushort DispAreaWidth;
            public ushort DispAreaHeight;
            public ushort DispAreaXpos;
            public ushort DispAreaYpos;
            public byte DisplayInput;
            public byte ImageEnable;
            public byte SoundEnable;
            public byte LoopEnable;
            public byte AutoPlayEnable;
            public byte FullScreenEnable;
            /// <summary>
            /// Sits at the position the 1.8.0 read fills as Dummy1.
            /// </summary>
            public byte Recordingchannel;
            public byte Dummy2;
            public ushort InitPlayListNum;
            public ushort InitPlayProgNum;
            public int Dummy3;

            /// <summary>
            /// SizeConst only fixes the marshalled size seen by Marshal.SizeOf. The array itself
            /// must still be allocated by the constructor, because the read and write loops use its
            /// Length and the field is null in a default struct.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
            public ushort[] ProgramList /*[8]*/;

            public int Magnification;
            /// <summary>
            /// Read and written through ReadDeviceData and WriteDeviceData, at the position where
            /// the 1.8.0 read takes Dummy4 and Dummy5.
            /// </summary>
            public DEVICE_STRUCT FullScreenDevcie;
            public int Dummy6;
            public int Dummy7;
            public byte PlateColor1;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
            public byte[] Dummy8 /*[3]*/;

            public short PlaAxs;
            public short PlaAys;
            public short PlaAxe;
            public short PlaAye;
            public ushort PasswordGroupDisplay;
            public ushort PasswordGroupInput;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 48)]
            public byte[] Dummy10 /*[48]*/;

            /// <summary>
            /// The bool is ignored. It only tells this initializer apart from the implicit
            /// parameterless one, which would leave all three arrays null.
            /// </summary>
            public PRIMARY_DATA_RANGE_STRUCT_V0111(bool dummy)
            {
                this.PlayMode = 2;
                this.Layer = 0;
                this.ComplexID = 0;
                // Default display area is 320 by 240 at position 0,0. The enable bytes that follow
                // start at 1 for display input, image and sound and at 0 for loop, auto play and
                // full screen.
                this.DispAreaWidth = 320;
                this.DispAreaHeight = 240;
                this.DispAreaXpos = 0;
                this.DispAreaYpos = 0;
                this.DisplayInput = 1;
                this.ImageEnable = 1;
                this.SoundEnable = 1;
                this.LoopEnable = 0;
                this.AutoPlayEnable = 0;
                this.FullScreenEnable = 0;
                this.Recordingchannel = 0;
                this.Dummy2 = 0;
                this.InitPlayListNum = 0;
                this.InitPlayProgNum = 0;
                this.Dummy3 = 0;
                this.ProgramList = new ushort[8];
                for (int i = 0; i < this.ProgramList.Length; i++)
                {
                    this.ProgramList[i] = 0;
                }

                this.Magnification = 0;
                this.FullScreenDevcie = new DEVICE_STRUCT(true);
                this.Dummy6 = 0;
                this.Dummy7 = 0;
                this.PlateColor1 = 247;
                this.Dummy8 = new byte[3];
                for (int i = 0; i < this.Dummy8.Length; i++)
                {
                    this.Dummy8[i] = 0;
                }

                this.PlaAxs = 0;
                this.PlaAys = 0;
                this.PlaAxe = 0;
                this.PlaAye = 0;
                this.PasswordGroupDisplay = 0;
                this.PasswordGroupInput = 0;
                this.Dummy10 = new byte[48];
                for (int i = 0; i < this.Dummy10.Length; i++)
                {
                    this.Dummy10[i] = 0;
                }
            }
        }
        #endregion

        #region インスタンス変数
        /// <summary>
        /// Extended record that the V0112 read fills and its write emits. In this class only
        /// Recordingchannel and FullScreenDevcie are written from it, and its marshalled size is
        /// what GetPrimaryDataRangeStructSize reports.
        /// </summary>
        protected PRIMARY_DATA_RANGE_STRUCT_V0111 primaryDataRangV0111;

        #endregion

        #region コンストラクタ
        public VideoDisplaySOBaseV0111()
        {
            // Runs after the V180 constructor, so primaryDataRangeStructNew and oldVersionNo are
            // already set when this record receives its defaults.
            this.primaryDataRangV0111 = new PRIMARY_DATA_RANGE_STRUCT_V0111(true);

            _ = SerializationManagerBase.Default.VersionNo;
        }
        #endregion

        /// <summary>
        /// プライマリデータ範囲（パーツ固有）の書き込み処理
        /// </summary>
        /// <param name="bw">BinaryWriter</param>
        protected override void WritePrimaryDataRangeStruct(ref BinaryWriterEx bw)
        {
   
            // Emits the extended layout, but every field except the recording channel and the
            // full-screen device comes from the 1.8.0 record. Those two come from
            // primaryDataRangV0111, which no method of this class fills from a stream, so with the
            // inherited read they keep their constructor values of 0 and a fresh DEVICE_STRUCT.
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
            // Written where the 1.8.0 write puts Dummy1.
            bw.WriteByte(this.primaryDataRangV0111.Recordingchannel);
            bw.WriteByte(this.primaryDataRangeStructNew.Dummy2);
            bw.WriteShort(this.primaryDataRangeStructNew.InitPlayListNum);
            bw.WriteShort(this.primaryDataRangeStructNew.InitPlayProgNum);
            bw.WriteInt(this.primaryDataRangeStructNew.Dummy3);

            for (int i = 0; i < this.primaryDataRangeStructNew.ProgramList.Length; i++)
            {
                bw.WriteShort(this.primaryDataRangeStructNew.ProgramList[i]);
            }

            bw.WriteInt(this.primaryDataRangeStructNew.Magnification);
            this.WriteDeviceData(ref bw, this.primaryDataRangV0111.FullScreenDevcie);
            bw.WriteInt(this.primaryDataRangeStructNew.Dummy6);
            bw.WriteInt(this.primaryDataRangeStructNew.Dummy7);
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

            for (int i = 0; i < this.primaryDataRangeStructNew.Dummy10.Length; i++)
            {
                bw.WriteByte(this.primaryDataRangeStructNew.Dummy10[i]);
            }
        }

        /// <summary>
        /// プライマリデータ範囲（パーツ固有）構造体の長さを取得する
        /// </summary>
        /// <returns>構造体長さ</returns>
        protected override int GetPrimaryDataRangeStructSize()
        {
            // Marshal.SizeOf on the whole struct counts each ByValArray by its SizeConst (8
            // ushorts, then 3 and 48 bytes). It also includes any padding the default sequential
            // layout inserts, so the result can differ from a plain sum of the field widths.
            return Marshal.SizeOf(this.primaryDataRangV0111);
        }
    }
}

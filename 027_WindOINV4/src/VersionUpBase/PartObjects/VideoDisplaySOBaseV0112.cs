/*
 * Makes the extended record the only source and target of the part-specific data. The read fills
 * primaryDataRangV0111 one field at a time from the stream and the write emits the same fields in
 * the same order, so both methods must change together. Neither override consults oldVersionNo, so
 * this class uses the extended layout whatever serializer version was captured at construction.
 * The size still comes from the inherited Marshal.SizeOf of the extended struct.
 */
using WindOINV3.Common.Enums;
using WindOINV3.Serialization;
using WindOINV4.VersionUpBase.Core;
using WindOINV3.Common.HelperClasses;
using WindOINV4.VersionUpBase.Enums;
using System.IO;

namespace WindOINV4.VersionUpBase.PartObjects
{
    public class VideoDisplaySOBaseV0112 : VideoDisplaySOBaseV0111
    {

        #region コンストラクタ
        /// <summary>
        /// The base constructors run first and allocate the extended record's arrays, and the read
        /// below depends on their lengths.
        /// </summary>
        public VideoDisplaySOBaseV0112()
        {
        }
        #endregion

        /// <summary>
        /// プライマリデータ範囲（パーツ固有）の読み込み処理
        /// </summary>
        /// <param name="br">BinaryReader</param>
        protected override void ReadPrimaryDataRangeStruct(ref BinaryReaderEx br)
        {

            // Order and width of every read must match WritePrimaryDataRangeStruct below, since
            // one mismatch shifts every later field in the stream.
            this.primaryDataRangV0111.PlayMode = br.ReadByte();
            this.primaryDataRangV0111.Layer = br.ReadByte();
            this.primaryDataRangV0111.ComplexID = br.ReadShort();
            this.primaryDataRangV0111.DispAreaWidth = br.ReadUShort();
            this.primaryDataRangV0111.DispAreaHeight = br.ReadUShort();
            this.primaryDataRangV0111.DispAreaXpos = br.ReadUShort();
            this.primaryDataRangV0111.DispAreaYpos = br.ReadUShort();
            this.primaryDataRangV0111.DisplayInput = br.ReadByte();
            this.primaryDataRangV0111.ImageEnable = br.ReadByte();
            this.primaryDataRangV0111.SoundEnable = br.ReadByte();
            this.primaryDataRangV0111.LoopEnable = br.ReadByte();
            this.primaryDataRangV0111.AutoPlayEnable = br.ReadByte();
            this.primaryDataRangV0111.FullScreenEnable = br.ReadByte();
            // Read into the slot the 1.8.0 layout keeps as Dummy1.
            this.primaryDataRangV0111.Recordingchannel = br.ReadByte();
            this.primaryDataRangV0111.Dummy2 = br.ReadByte();
            this.primaryDataRangV0111.InitPlayListNum = br.ReadUShort();
            this.primaryDataRangV0111.InitPlayProgNum = br.ReadUShort();
            this.primaryDataRangV0111.Dummy3 = br.ReadInt32();

            // Reads as many entries as the array allocated by the V0111 constructor holds, which
            // is 8, or 16 bytes.
            for (int i = 0; i < this.primaryDataRangV0111.ProgramList.Length; i++)
            {
                this.primaryDataRangV0111.ProgramList[i] = br.ReadUShort();
            }

            this.primaryDataRangV0111.Magnification = br.ReadInt32();
            // Consumes however many bytes ReadDeviceData takes for the device entry.
            // WriteDeviceData in the write below has to emit the same count for the record to
            // round-trip.
            this.primaryDataRangV0111.FullScreenDevcie = this.ReadDeviceData(br);
            this.primaryDataRangV0111.Dummy6 = br.ReadInt32();
            this.primaryDataRangV0111.Dummy7 = br.ReadInt32();
            this.primaryDataRangV0111.PlateColor1 = br.ReadByte();
            // ReadBytes replaces the array with a new one, sized by the current Length of 3. The
            // write below emits whatever array is left here.
            this.primaryDataRangV0111.Dummy8 = br.ReadBytes(this.primaryDataRangV0111.Dummy8.Length);
            this.primaryDataRangV0111.PlaAxs = br.ReadShort();
            this.primaryDataRangV0111.PlaAys = br.ReadShort();
            this.primaryDataRangV0111.PlaAxe = br.ReadShort();
            this.primaryDataRangV0111.PlaAye = br.ReadShort();
            

            // The two password-group IDs are read directly as stored. No conversion from a single
            // group value happens on this path.
            this.primaryDataRangV0111.PasswordGroupDisplay = br.ReadUShort();
            this.primaryDataRangV0111.PasswordGroupInput = br.ReadUShort();

            // The same replacement applies to the 48 reserved bytes that end the record.
            this.primaryDataRangV0111.Dummy10 = br.ReadBytes(this.primaryDataRangV0111.Dummy10.Length);
        }

        /// <summary>
        /// プライマリデータ範囲（パーツ固有）の書き込み処理
        /// </summary>
        /// <param name="bw">BinaryWriter</param>
        protected override void WritePrimaryDataRangeStruct(ref BinaryWriterEx bw)
        {
            // Every field comes from the extended record here. The inherited V0111 write takes
            // most fields from the 1.8.0 record instead.
            bw.WriteByte(this.primaryDataRangV0111.PlayMode);
            bw.WriteByte(this.primaryDataRangV0111.Layer);
            bw.WriteShort(this.primaryDataRangV0111.ComplexID);
            bw.WriteShort(this.primaryDataRangV0111.DispAreaWidth);
            bw.WriteShort(this.primaryDataRangV0111.DispAreaHeight);
            bw.WriteShort(this.primaryDataRangV0111.DispAreaXpos);
            bw.WriteShort(this.primaryDataRangV0111.DispAreaYpos);
            bw.WriteByte(this.primaryDataRangV0111.DisplayInput);
            bw.WriteByte(this.primaryDataRangV0111.ImageEnable);
            bw.WriteByte(this.primaryDataRangV0111.SoundEnable);
            bw.WriteByte(this.primaryDataRangV0111.LoopEnable);
            bw.WriteByte(this.primaryDataRangV0111.AutoPlayEnable);
            bw.WriteByte(this.primaryDataRangV0111.FullScreenEnable);
            bw.WriteByte(this.primaryDataRangV0111.Recordingchannel);
            bw.WriteByte(this.primaryDataRangV0111.Dummy2);
            bw.WriteShort(this.primaryDataRangV0111.InitPlayListNum);
            bw.WriteShort(this.primaryDataRangV0111.InitPlayProgNum);
            bw.WriteInt(this.primaryDataRangV0111.Dummy3);

            for (int i = 0; i < this.primaryDataRangV0111.ProgramList.Length; i++)
            {
                bw.WriteShort(this.primaryDataRangV0111.ProgramList[i]);
            }

            bw.WriteInt(this.primaryDataRangV0111.Magnification);
            this.WriteDeviceData(ref bw, this.primaryDataRangV0111.FullScreenDevcie);
            bw.WriteInt(this.primaryDataRangV0111.Dummy6);
            bw.WriteInt(this.primaryDataRangV0111.Dummy7);
            bw.WriteByte(this.primaryDataRangV0111.PlateColor1);
            // Write(byte[]) emits the whole array, so its length after the read decides how many
            // bytes go out.
            bw.Write(this.primaryDataRangV0111.Dummy8);
            bw.WriteShort(this.primaryDataRangV0111.PlaAxs);
            bw.WriteShort(this.primaryDataRangV0111.PlaAys);
            bw.WriteShort(this.primaryDataRangV0111.PlaAxe);
            bw.WriteShort(this.primaryDataRangV0111.PlaAye);
            bw.WriteUShort(this.primaryDataRangV0111.PasswordGroupDisplay);
            bw.WriteUShort(this.primaryDataRangV0111.PasswordGroupInput);
            // Closes the record with the reserved block, keeping the field order of the read
            // above.
            bw.Write(this.primaryDataRangV0111.Dummy10);
        }
    }
}

/*
 * Carries a hex constant setting whose value is kept as raw bytes in byArray. ReadData reads
 * nStringLength bytes and then the alignment padding into that same list. As a result, WriteData
 * writes the data and padding back byte for byte, and GetObjectSize counts both through
 * byArray.Count.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;
using WindOINV3.CDC;
using WindOINV3.Common.HelperClasses;
using WindOINV3.Global;

namespace WindOINV4.VersionUpBase.DataSetting
{
    public class DataSettingConstHexSOBase : DataSettingBaseSOBase
    {
        private byte byDisplayType;                //Value 1 mean Const Hex type

        private short nDataLength;
        private short nStringLength;

        private byte[] mArrDummy;
        private List<byte> byArray;

        public DataSettingConstHexSOBase()
        {
            mbyParameterType = 0;

            byDisplayType = 1;
            nDataLength = 0;
            nStringLength = 0;

            mArrDummy = new byte[2];
            byArray = new List<byte>();
        }

        public override int GetObjectSize()
        {
            return base.GetObjectSize() + (byte)Marshal.SizeOf<byte>(this.byDisplayType) + (short)Marshal.SizeOf<short>(this.nDataLength) + (short)Marshal.SizeOf<short>(this.nStringLength) + (byte)Marshal.SizeOf<byte>(this.mArrDummy[0]) + (byte)Marshal.SizeOf<byte>(this.mArrDummy[1]) + this.byArray.Count;
        }

        public override void WriteData(ref BinaryWriterEx bw)
        {
            base.WriteData(ref bw);

            bw.WriteByte(this.byDisplayType);
            bw.WriteShort(this.nDataLength);
            bw.WriteShort(this.nStringLength);
            bw.WriteByte(this.mArrDummy[0]);
            bw.WriteByte(this.mArrDummy[1]);
            for (int i = 0; i < this.byArray.Count; i++)
            {
                bw.WriteByte(this.byArray[i]);
            }
        }

        public override void ReadData(ref BinaryReaderEx br)
        {
            this.nDataLength = br.ReadShort();
            this.nStringLength = br.ReadShort();
            this.mArrDummy[0] = br.ReadByte();
            this.mArrDummy[1] = br.ReadByte();
            // A fresh list replaces the old one, so reading twice does not append to the earlier
            // bytes; a zero or negative nStringLength reads no data bytes.
            this.byArray = new List<byte>();
            for (int i = 0; i < this.nStringLength; i++)
            {
                this.byArray.Add(br.ReadByte());
            }
            // The padding count is how far Helper.Get4nAlignedTextLength(nStringLength) exceeds
            // nStringLength; these bytes must be consumed here, or the next read from br would
            // start inside them.
            int paddingLength = Helper.Get4nAlignedTextLength(nStringLength) - nStringLength;
            for (int i = 0; i < paddingLength; i++)
            {
                this.byArray.Add(br.ReadByte());
            }
        }
    }
}

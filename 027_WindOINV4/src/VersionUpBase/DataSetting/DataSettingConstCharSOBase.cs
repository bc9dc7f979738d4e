/*
 * Carries a character constant setting made of a display type, two short lengths, two reserved
 * bytes and a string. WriteData emits the base fields and then these values in order. ReadData
 * fills them from the data-length short onward. GetObjectSize estimates the written size,
 * including the string padding.
 */
using System.Runtime.InteropServices;
using WindOINV3.Common.HelperClasses;
using WindOINV3.Global;

namespace WindOINV4.VersionUpBase.DataSetting
{
    public class DataSettingConstCharSOBase : DataSettingBaseSOBase
    {
        private byte byDisplayType;
        private short nDataLength;
        private short nStringLength;

        private byte[] aArrDummy;
        private string sData;

        public DataSettingConstCharSOBase()
        {
            mbyParameterType = 0;

            byDisplayType = 0;
            nDataLength = 0;
            nStringLength = 0;

            aArrDummy = new byte[2];
            sData = string.Empty;
        }
        /// <summary>
        /// The string area is its length plus 3 - (length % 4) padding plus one more byte, which is
        /// the next multiple of 4 above the length: a 5-character string takes 5 + 2 + 1 = 8 bytes,
        /// a 4-character one 4 + 3 + 1 = 8, and an empty one 0 + 3 + 1 = 4.
        /// </summary>
        public override int GetObjectSize()
        {
            int stringLength = this.sData.Length;
            int length = 3 - (stringLength % 4);
            byte checksum = 0;
            return base.GetObjectSize() + (byte)Marshal.SizeOf<byte>(this.byDisplayType) + (short)Marshal.SizeOf<short>(this.nDataLength) + (short)Marshal.SizeOf<short>(this.nStringLength) + (byte)Marshal.SizeOf<byte>(this.aArrDummy[0]) + (byte)Marshal.SizeOf<byte>(this.aArrDummy[1]) + stringLength + length + (byte)Marshal.SizeOf<byte>(checksum);
        }

        public override void WriteData(ref BinaryWriterEx bw)
        {
            base.WriteData(ref bw);

            bw.WriteByte(this.byDisplayType);
            bw.WriteShort(this.nDataLength);
            bw.WriteShort(this.nStringLength);
            bw.WriteByte(this.aArrDummy[0]);
            bw.WriteByte(this.aArrDummy[1]);
            bw.WriteString(this.sData);
        }

        public override void ReadData(ref BinaryReaderEx br)
        {
            this.nDataLength = br.ReadShort();
            this.nStringLength = br.ReadShort();
            this.aArrDummy[0] = br.ReadByte();
            this.aArrDummy[1] = br.ReadByte();
            this.sData = br.ReadString();
        }
    }
}

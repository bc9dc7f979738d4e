/*
 * Carries a skip setting made of a digit count and two reserved bytes. WriteData emits the base
 * fields and then these three bytes, ReadData fills the same three in that order, and
 * GetObjectSize is the base size plus 3.
 */
using System.Runtime.InteropServices;
using WindOINV3.Common.HelperClasses;
using WindOINV3.Global;

namespace WindOINV4.VersionUpBase.DataSetting
{
    public class DataSettingSkipSOBase : DataSettingBaseSOBase
    {
        private byte byDigits;

        private byte[] byArrDummy;

        public DataSettingSkipSOBase()
        {
            // Parameter type 5 and a default of one digit are what WriteData emits if ReadData is
            // never called.
            mbyParameterType = 5;

            byDigits = 1;

            byArrDummy = new byte[2];
        }

        public override void ReadData(ref BinaryReaderEx br)
        {
            this.byDigits = br.ReadByte();
            this.byArrDummy[0] = br.ReadByte();
            this.byArrDummy[1] = br.ReadByte();

        }

        public override void WriteData(ref BinaryWriterEx bw)
        {
            base.WriteData(ref bw);
            bw.WriteByte(this.byDigits);
            bw.WriteByte(this.byArrDummy[0]);
            bw.WriteByte(this.byArrDummy[1]);
        }

        public override int GetObjectSize()
        {
            return base.GetObjectSize() + (byte)Marshal.SizeOf(this.byDigits) + (byte)Marshal.SizeOf(this.byArrDummy[0]) + (byte)Marshal.SizeOf(this.byArrDummy[1]);
        }
    }
}

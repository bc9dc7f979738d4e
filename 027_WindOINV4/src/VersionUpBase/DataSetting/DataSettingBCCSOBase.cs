/*
 * Holds seven one-byte settings of a BCC data setting and moves them between the object and a
 * binary stream. WriteData emits the base fields and then the seven bytes, ReadData fills the same
 * seven bytes in the same order, and GetObjectSize returns the base size plus 7, so all three
 * methods must change together when a field is added.
 */
using System.Runtime.InteropServices;
using WindOINV3.CDC;
using WindOINV3.Common.HelperClasses;
using WindOINV3.Global;

namespace WindOINV4.VersionUpBase.DataSetting
{
    public class DataSettingBCCSOBase : DataSettingBaseSOBase
    {
        private byte byStartingPosition;
        private byte byBCCType;
        private byte byDataType;
        private byte byDigits;
        private byte byEndPosition;

        private byte[] byArrDummy;

        /// <summary>
        /// Sets mbyParameterType to 2 and gives the defaults that WriteData emits if ReadData is
        /// never called.
        /// </summary>
        public DataSettingBCCSOBase()
        {
            mbyParameterType = 2;

            byStartingPosition = 1;
            byBCCType = 0;
            byDataType = 2;
            byDigits = 2;
            byEndPosition = 1;

            byArrDummy = new byte[2];
        }

        public override void ReadData(ref BinaryReaderEx br)
        {
            this.byStartingPosition = br.ReadByte();
            this.byBCCType = br.ReadByte();
            this.byDataType = br.ReadByte();
            this.byDigits = br.ReadByte();
            this.byEndPosition = br.ReadByte();
            // The two reserved bytes are read and kept so that WriteData puts them back unchanged.
            this.byArrDummy[0] = br.ReadByte();
            this.byArrDummy[1] = br.ReadByte();
            return;
        }

        public override void WriteData(ref BinaryWriterEx bw)
        {
            base.WriteData(ref bw);
            bw.WriteByte(this.byStartingPosition);
            bw.WriteByte(this.byBCCType);
            bw.WriteByte(this.byDataType);
            bw.WriteByte(this.byDigits);
            bw.WriteByte(this.byEndPosition);
            bw.WriteByte(this.byArrDummy[0]);
            bw.WriteByte(this.byArrDummy[1]);

        }

        public override int GetObjectSize()
        {
            // Marshal.SizeOf of a byte is 1, so this is base.GetObjectSize() plus 7, one for each
            // WriteByte call in WriteData.
            return base.GetObjectSize() + (byte)Marshal.SizeOf(this.byStartingPosition) + (byte)Marshal.SizeOf(this.byBCCType) + (byte)Marshal.SizeOf(this.byDataType) + (byte)Marshal.SizeOf(this.byDigits) + (byte)Marshal.SizeOf(this.byEndPosition) + (byte)Marshal.SizeOf(this.byArrDummy[0]) + (byte)Marshal.SizeOf(this.byArrDummy[1]);
        }
    }
}

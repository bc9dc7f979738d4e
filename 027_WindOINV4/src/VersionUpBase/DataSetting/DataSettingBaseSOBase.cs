using System.Runtime.InteropServices;
using WindOINV3.Common.HelperClasses;

namespace WindOINV4.VersionUpBase.DataSetting
{
    /// <summary>
    /// Base of the data settings of a user protocol command: each setting starts with its
    /// parameter type byte, which the command reads to choose the setting; the derived settings
    /// read and write the bytes that follow it.
    /// </summary>
    public class DataSettingBaseSOBase
    {
        public byte mbyParameterType;

        public DataSettingBaseSOBase()
        {
            mbyParameterType = 0;
        }

        public virtual int GetObjectSize()
        {
            return Marshal.SizeOf(mbyParameterType);
        }

        public virtual void WriteData(ref BinaryWriterEx bw)
        {
            bw.WriteByte(mbyParameterType);
        }

        public virtual void ReadData(ref BinaryReaderEx br)
        {
            mbyParameterType = br.ReadByte();
        }
    }
}

/*
 * Carries a variable-device setting made of four option bytes, three reserved bytes, a base device
 * and an offset device, plus a third variable device only when mbyParameterType is 3. ReadData,
 * WriteData and GetObjectSize all test that same value. ReadData does not read it, yet it decides
 * whether the third device is consumed, so it must be set before ReadData runs.
 */
using System.Runtime.InteropServices;
using WindLDR.Globals;
using WindOINV3.CDC;
using WindOINV3.Common.HelperClasses;
using WindOINV3.Global;
using WindOINV4.VersionUpBase.Core;

namespace WindOINV4.VersionUpBase.DataSetting
{
    public class DataSettingVariableDeviceSOBase : DataSettingBaseSOBase
    {
        private byte byDataType;
        private byte byDigits;
        private byte byOption;
        private byte m_byNumber;

        private byte[] mArrDummy;
        private DEVICE_STRUCT mBaseDevice;
        private DEVICE_STRUCT mOffsetDevice;
        private DEVICE_STRUCT mVariableDevice;

        /// <summary>
        /// mbyParameterType is not assigned here, so it keeps the base class's value until other
        /// code sets it.
        /// </summary>
        public DataSettingVariableDeviceSOBase()
        {
            byDataType = 0;
            byDigits = 5;
            byOption = 0;
            m_byNumber = 1;

            mArrDummy = new byte[3];

            mBaseDevice = new DEVICE_STRUCT(false);
            mOffsetDevice = new DEVICE_STRUCT(false);
            mVariableDevice = new DEVICE_STRUCT(false);
        }

        public override void ReadData(ref BinaryReaderEx br)
        {
            this.byDataType = br.ReadByte();
            this.byDigits = br.ReadByte();
            this.byOption = br.ReadByte();
            this.m_byNumber = br.ReadByte();
            this.mArrDummy[0] = br.ReadByte();
            this.mArrDummy[1] = br.ReadByte();
            this.mArrDummy[2] = br.ReadByte();

            // The base and offset devices always follow the seven bytes; ReadDeviceData must
            // consume exactly what WriteDeviceData writes, so that the optional third device is
            // read from the right place.
            this.mBaseDevice = SerializationManagerBase.Default.ReadDeviceData(br, true);
            this.mOffsetDevice = SerializationManagerBase.Default.ReadDeviceData(br, true);

            if (3 == this.mbyParameterType)
            {
                this.mVariableDevice = SerializationManagerBase.Default.ReadDeviceData(br, true);
            }

        }

        public override void WriteData(ref BinaryWriterEx bw)
        {
            bw.WriteByte(this.mbyParameterType);

            bw.WriteByte(this.byDataType);
            bw.Write(this.byDigits);
            bw.Write(this.byOption);
            bw.Write(this.m_byNumber);
            bw.Write(this.mArrDummy[0]);
            bw.Write(this.mArrDummy[1]);
            bw.Write(this.mArrDummy[2]);

            SerializationManagerBase.Default.WriteDeviceData(bw, this.mBaseDevice);
            SerializationManagerBase.Default.WriteDeviceData(bw, this.mOffsetDevice);

            if (3 == this.mbyParameterType)
            {
                SerializationManagerBase.Default.WriteDeviceData(bw, this.mVariableDevice);
            }
        }

        public override int GetObjectSize()
        {
            int offsetVariableDevice = 0;
            // The fixed part is the base size, seven one-byte fields and two marshaled device
            // sizes. The variable device's size is added only for parameter type 3, which matches
            // the conditional write in WriteData.
            int fixedSize = base.GetObjectSize() + (byte)Marshal.SizeOf<byte>(this.byDataType) + (byte)Marshal.SizeOf<byte>(this.byDigits) + (byte)Marshal.SizeOf<byte>(this.byOption) + (byte)Marshal.SizeOf<byte>(this.m_byNumber) + (byte)Marshal.SizeOf<byte>(this.mArrDummy[0]) + (byte)Marshal.SizeOf<byte>(this.mArrDummy[1]) + (byte)Marshal.SizeOf<byte>(this.mArrDummy[2]) + Marshal.SizeOf<DEVICE_STRUCT>(this.mBaseDevice) + Marshal.SizeOf<DEVICE_STRUCT>(this.mOffsetDevice);
            if (3 == this.mbyParameterType)
            {
                offsetVariableDevice = Marshal.SizeOf<DEVICE_STRUCT>(this.mVariableDevice);
            }

            return fixedSize + offsetVariableDevice;
        }

    }
}

/*
 * Describes a registered device in two forms: a serializable, cloneable class with status, host
 * type and file names, and a compact struct of four single bytes followed by a 32-bit address.
 * Both start with the bit number at 0xff. The class copies itself field by field through its copy
 * constructor, which Clone calls.
 */
using System;

namespace WindLDR.Globals
{
    [Serializable()]
    public class RegisteredDeviceCDC : ICloneable
    {
        private byte m_byDeviceID;              // Equipment ID（SW_NO)
        private byte m_byPortNo;                // Port number（丸め数)
        private ulong m_ulAddress;              // Device address（SW_NO + NO) Bit address → Lower 12 bits = port number, upper 22 bits = internal address. Can properly recognize quite large numbers.
        private short m_sBit;                   // Device bit number
        private ulong m_ulStatus;               // Device status
        private bool m_bIsInvalid;              // Device definition flag...1:invalid / 0:valid
        private eHostType m_eHostType;

        private string programFileName;
        private string tagFileName;

        public byte DeviceID
        {
            get { return m_byDeviceID; }
            set { m_byDeviceID = value; }
        }
        public byte PortNo
        {
            get { return m_byPortNo; }
            set { m_byPortNo = value; }
        }
        public ulong Address
        {
            get { return m_ulAddress; }
            set { m_ulAddress = value; }
        }
        public short Bit
        {
            get { return m_sBit; }
            set { m_sBit = value; }
        }
        public ulong lStatus
        {
            get { return m_ulStatus; }
            set { m_ulStatus = value; }
        }
        public bool IsInvalid
        {
            get { return m_bIsInvalid; }
            set { m_bIsInvalid = value; }
        }
        public eHostType HostType
        {
            get { return m_eHostType; }
            set { m_eHostType = value; }
        }
        public string ProgramFileName
        {
            get { return programFileName; }
            set { programFileName = value; }
        }
        public string TagFileName
        {
            get { return tagFileName; }
            set { tagFileName = value; }
        }
        /// <summary>
        /// Bit starts at 0xff and HostType at E_INVALID_HOSTTYPE; the other fields are zero or
        /// false, and both file names null.
        /// </summary>
        public RegisteredDeviceCDC()
        {
            m_byDeviceID = 0;
            m_byPortNo = 0;
            m_ulAddress = 0;
            m_sBit = 0xff;
            m_ulStatus = 0;
            m_bIsInvalid = false;
            m_eHostType = eHostType.E_INVALID_HOSTTYPE;
        }

        /// <summary>
        /// Copies every field, sharing the file name strings. A null argument leaves all fields at
        /// their type defaults, so Bit is 0 and HostType is the enum's zero value, unlike the
        /// parameterless constructor.
        /// </summary>
        public RegisteredDeviceCDC(RegisteredDeviceCDC a_RegisteredDeviceCDC)
        {
            if (a_RegisteredDeviceCDC != null)
            {
                m_byDeviceID = a_RegisteredDeviceCDC.m_byDeviceID;
                m_byPortNo = a_RegisteredDeviceCDC.m_byPortNo;
                m_ulAddress = a_RegisteredDeviceCDC.m_ulAddress;
                m_sBit = a_RegisteredDeviceCDC.m_sBit;
                m_ulStatus = a_RegisteredDeviceCDC.m_ulStatus;
                m_bIsInvalid = a_RegisteredDeviceCDC.m_bIsInvalid;
                m_eHostType = a_RegisteredDeviceCDC.m_eHostType;
                this.tagFileName = a_RegisteredDeviceCDC.TagFileName;
                this.programFileName = a_RegisteredDeviceCDC.ProgramFileName;
            }
        }

        /// <summary>
        /// Virtual so subclasses can return their own type; this version returns a
        /// RegisteredDeviceCDC.
        /// </summary>
        public virtual object Clone()
        {
            return new RegisteredDeviceCDC(this);
        }
    }

    [Serializable()]
    public struct DEVICE_STRUCT
    {
        public byte DeviceID;    // Device ID number
        public byte PortNo;      // Port number or port number
        public byte Bit;         // Device bit number
        public byte Dummy;       // for 4 byte alignment (padding)
        public uint Address;     // Address

        /// <summary>
        /// The parameter is not read; this constructor sets Bit to 0xff, whereas
        /// default(DEVICE_STRUCT) has Bit 0.
        /// </summary>
        public DEVICE_STRUCT(bool test)
        {
            this.DeviceID = 0;
            this.PortNo = 0;
            this.Bit = 0xff;
            this.Dummy = 0;
            this.Address = 0;
        }

        /// <summary>
        /// Produces a copy of all five fields of deviceStruct.
        /// </summary>
        public DEVICE_STRUCT(DEVICE_STRUCT deviceStruct)
        {
            this = (DEVICE_STRUCT)deviceStruct.MemberwiseClone();
        }
    }
}

/*
 * Describes one registered device with public fields covering identity, location, status, text
 * form and host type. The default constructor sets the host type and an empty text form. The copy
 * constructor goes through CopyFrom, which copies only some of the fields, so a copy differs from
 * its source in the fields that are left out.
 */
using WindLDR.ScriptManager.Enums;
using System.Collections.Generic;

namespace ScriptManager.ScriptCompiler
{
    public class CRegisteredDeviceCDC
    {
        public byte m_byDeviceID;
        public byte m_byPortNo;
        public int m_dwAddress;
        public uint m_dwStatus;
        public bool m_bIsInvalid;
        public string m_sDeviceString;
        public int m_bSetDefaultBit;
        /// <summary>
        /// 255 is only the starting value; CopyFrom overwrites it with the source's bit.
        /// </summary>
        public short m_nBit = 255;
       
        /// <summary>
        /// The initializer gives E_INVALID_HOSTTYPE, but the default constructor replaces it with
        /// E_HG_HOST_HOSTTYPE, and CopyFrom takes the source's value.
        /// </summary>
        public eHostType m_eHostType = eHostType.E_INVALID_HOSTTYPE;
        public List<string> m_sArrSelectedDeviceStringList = new List<string>();
        public CRegisteredDeviceCDC()
        {            
            m_eHostType = eHostType.E_HG_HOST_HOSTTYPE;
            m_sDeviceString = "";
            m_bSetDefaultBit = 0;
        }
        public virtual void Dispose() 
        { 
            
        }
        public CRegisteredDeviceCDC(CRegisteredDeviceCDC a_RegisteredDeviceCDC)
        {
            CopyFrom(a_RegisteredDeviceCDC);
        }
        /// <summary>
        /// Copies seven value fields from the source. The device string, default-bit flag and
        /// selected-string list are left as they were, so a copy made by the copy constructor has a
        /// null device string, a zero flag and its own empty list. A null source throws
        /// NullReferenceException.
        /// </summary>
        internal void CopyFrom(CRegisteredDeviceCDC a_RegisteredDeviceCDC)
        {
            m_bIsInvalid = a_RegisteredDeviceCDC.m_bIsInvalid;
            m_byDeviceID = a_RegisteredDeviceCDC.m_byDeviceID;
            m_byPortNo = a_RegisteredDeviceCDC.m_byPortNo;
            m_dwAddress = a_RegisteredDeviceCDC.m_dwAddress;
            m_dwStatus = a_RegisteredDeviceCDC.m_dwStatus;
            m_eHostType = a_RegisteredDeviceCDC.m_eHostType;
            m_nBit = a_RegisteredDeviceCDC.m_nBit;
        }
    }
}/*namespace ScriptCompiler*/

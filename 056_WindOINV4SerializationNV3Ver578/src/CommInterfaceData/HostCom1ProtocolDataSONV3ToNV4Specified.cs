/*
 * Reworks the V0113 IP-address list so that entry 0 becomes a fixed entry with address 0, port
 * 0X835 and ExternalCommDeviceNo 4. Its extension and Ether parameter bytes are zeroed and its
 * device name is kept. The previous entry 0 is moved into the first later slot whose
 * ExternalCommDeviceNo is 0, and the returned index tells the caller where it went.
 */
using WindLDR.Globals;
using WindOINV3.Common.HelperClasses;
using WindOINV4.NV4Converter.Base.CommInterfaceData;
using WindOINV4.VersionUpBase.CommInterfaceData;
using WindOINV4.VersionUpBase.Core;
using WindOINV4.VersionUpBase.Structures;


namespace WindOINV4.SerializationNV3Ver578.CommInterfaceData
{
    public class HostCom1ProtocolDataSONV3ToNV4Specified:HostCom1ProtocolDataSOBaseV0114
    {
        public HostCom1ProtocolDataSONV3ToNV4Specified()
        {

        }

        /// <summary>
        /// 转换IP地址数据
        /// </summary>
        public int ConvertHostCommCommonDataStruct()
        {
            //将列表中的第一个改为以太网设备
            int index = -1;
            // Index 0 is read without a check, so the list must hold at least one entry.
            IP_ADDRESS_STRUCTV0113 firstStr = ipAddressListV0113[0];
            firstStr.IPAddress = 0;
            firstStr.Port = 0X835;
            firstStr.ExternalCommDeviceNo = 4;//以太网设备
            firstStr.Extension = new byte[firstStr.Extension.Length];
            for (int i = 0; i < firstStr.Extension.Length; i++)
            {
                firstStr.Extension[i] = 0;
            }
            firstStr.DeviceName = new byte[firstStr.DeviceName.Length];
            for (int i = 0; i < firstStr.DeviceName.Length; i++)
            {
                firstStr.DeviceName[i] = ipAddressListV0113[0].DeviceName[i];
            }
            firstStr.EtherParaString = new byte[firstStr.EtherParaString.Length];
            for (int i = 0; i < firstStr.EtherParaString.Length; i++)
            {
                firstStr.EtherParaString[i] = 0;
            }

            // tempStruct is taken before entry 0 is overwritten on the next line, so it holds the
            // previous first entry.
            IP_ADDRESS_STRUCTV0113 tempStruct = ipAddressListV0113[0];
            ipAddressListV0113[0] = firstStr;

            //如果第一个结构体已经是以太网结构体，则后续已经转换过了
            if (tempStruct.ExternalCommDeviceNo == 0)
            {
                // When the previous entry 0 had ExternalCommDeviceNo 0, no slot is searched and 0
                // is returned.
                index = 0;
                return index;
            }




            // Searches from index 1 for the first free slot, meaning ExternalCommDeviceNo 0. The
            // moved entry takes that slot's index as DeviceNo and that slot's device name. For
            // example, if slots 1 and 2 are in use and slot 3 is free, it lands in slot 3 with
            // DeviceNo 3 and 3 is returned. With no free slot, -1 is returned and the previous
            // entry 0 is not kept anywhere.
            for (int i = 1; i < ipAddressListV0113.Count; i++)
            {
                if (ipAddressListV0113[i].ExternalCommDeviceNo == 0)
                {
                    tempStruct.DeviceNo = (byte)(i);
                    for (int j = 0; j < tempStruct.DeviceName.Length; j++)
                    {
                        tempStruct.DeviceName[j] = ipAddressListV0113[i].DeviceName[j];
                    }
                    ipAddressListV0113[i] = tempStruct;
                    index = i;
                    break;
                }
            }
            return index;
        }

    }
}

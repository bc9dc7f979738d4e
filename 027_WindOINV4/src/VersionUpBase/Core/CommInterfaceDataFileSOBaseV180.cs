/*
 * Variant of the communication interface data conversion that changes two things. The first four
 * host com protocol objects are replaced with later-version types, and the start of the protocol
 * section is computed with the V180 common host comm struct size. Everything else, including list
 * order and the read and write paths, comes from the base classes. List positions therefore keep
 * the meaning GetProtocolDataPointer gives them.
 */
using WindOINV4.NV4Converter.Base.CommInterfaceData;
using WindOINV4.NV4Converter.Base.Core;
using WindOINV4.VersionUpBase.CommInterfaceData;

namespace WindOINV4.VersionUpBase.Core
{
    public class CommInterfaceDataFileSOBaseV180 : CommInterfaceDataFileSOBaseV170
    {
        public CommInterfaceDataFileSOBaseV180(string projectName) : base(projectName)
        {
        }

        protected override void FillProtocolBaseSOList()
        {
            ProtocolDataBaseSOBase protocolData = null;

            // The field must refer to this list entry, because the external device lookup after
            // reading goes through it.
            hostCom1ProtocolDataSOBase = new HostCom1ProtocolDataSOBaseV180();
            protocolDataBaseSOList.Add(hostCom1ProtocolDataSOBase);

            protocolData = new HostCom2ProtocolDataSOBaseV150();
            protocolDataBaseSOList.Add(protocolData);

            protocolData = new HostCom3ProtocolDataSOBaseV150();
            protocolDataBaseSOList.Add(protocolData);

            protocolData = new HostCom4ProtocolDataSOBaseV150();
            protocolDataBaseSOList.Add(protocolData);

            protocolData = new OILinkProtocolDataSOBase();
            protocolDataBaseSOList.Add(protocolData);

            protocolData = new PrinterProtocolDataSOBase();
            protocolDataBaseSOList.Add(protocolData);

            protocolData = new ExtendHostCommProtocolDataSOBase();
            protocolDataBaseSOList.Add(protocolData);

            FillUserProtocolSOList();
        }

        /// <summary>
        /// Same steps as the base version. Only the struct size added to interfaceDataPtr differs,
        /// which shifts every protocol pointer by the difference.
        /// </summary>
        protected override void UpdateDataPointers()
        {
            InterfaceBaseSOBase interfaceBaseSOTemp = null;
            int interfaceBaseSOListCount = interfaceBaseSOList.Count;

            CalculateIndexTableSize();

            interfaceDataPtr = 0;
            //Update the Interface Data Pointer
            for (int i = 0; i < interfaceBaseSOListCount; i++)
            {
                interfaceBaseSOTemp = interfaceBaseSOList[i];
                interfaceDataPtr += interfaceBaseSOTemp.GetObjectSize();
            }

            // This value will be used to calculate Protocol Pointer offset value
            interfaceDataPtr += interfaceBaseSOTemp.GetCommonHostCommProtocolStructSizeFromV180();

            // Update the Protocol Data Pointer
            uint protocolDataPointer = 0;
            for (int i = 0; i < interfaceBaseSOListCount; i++)
            {
                interfaceBaseSOTemp = interfaceBaseSOList[i];
                SetProtocolDataPointerToIndexTable(i, GetProtocol1Enum(indexTableDataList[i].Protocol1), protocolDataPointer);
                protocolDataPointer += interfaceBaseSOTemp.GetObjectSize();
            }
        }
    }
}

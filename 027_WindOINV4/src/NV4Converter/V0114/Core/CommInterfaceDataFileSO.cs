/*
 * Defines two V0114 communication-interface data files that differ only in how the protocol list
 * is filled. Each override of FillProtocolBaseSOList replaces the inherited setup without calling
 * base. It adds seven entries in a fixed order, then the user protocols through
 * FillUserProtocolSOList. The host COM1 entry is also kept in hostCom1ProtocolDataSOBase, so that
 * field and the first entry added are the same object.
 */
using WindOINV3.Common.HelperClasses;
using WindOINV4.VersionUpBase.Core;
using WindOINV4.VersionUpBase.CommInterfaceData;
using WindOINV4.NV4Converter.Base.CommInterfaceData;
using WindOINV4.NV4Converter.V0113.Core;
using WindOINV4.NV4Converter.V0114.CommInterfaceData;

namespace WindOINV4.NV4Converter.V0114.Core
{
    public class CommInterfaceDataFileSOBaseV0114 : CommInterfaceDataFileSOBaseV0113
    {
        public CommInterfaceDataFileSOBaseV0114(string projectName)
            : base(projectName)
        {
        }

        /// <summary>
        /// The order is host COM1 (V0114 type), host COM2 to COM4 (V150 types), OI link, printer,
        /// then extended host communication, so list positions follow this sequence. Entries are
        /// appended to whatever protocolDataBaseSOList already holds. This class ends with
        /// ExtendHostCommProtocolDataSOBaseV0114.
        /// </summary>
        protected override void FillProtocolBaseSOList()
        {
            ProtocolDataBaseSOBase converter = null;

            hostCom1ProtocolDataSOBase = new HostCom1ProtocolDataSOBaseV0114();
            protocolDataBaseSOList.Add((ProtocolDataBaseSOBase)hostCom1ProtocolDataSOBase);
            converter = new HostCom2ProtocolDataSOBaseV150();
            protocolDataBaseSOList.Add(converter);
            converter = new HostCom3ProtocolDataSOBaseV150();
            protocolDataBaseSOList.Add(converter);
            converter = new HostCom4ProtocolDataSOBaseV150();
            protocolDataBaseSOList.Add(converter);
            converter = new OILinkProtocolDataSOBase();
            protocolDataBaseSOList.Add(converter);
            converter = new PrinterProtocolDataSOBase();
            protocolDataBaseSOList.Add(converter);
            converter = new ExtendHostCommProtocolDataSOBaseV0114();
            protocolDataBaseSOList.Add(converter);

            FillUserProtocolSOList();
        }
    }

    public class CommInterfaceDataFileSOV0114 : CommInterfaceDataFileSOBaseV0114
    {
        public CommInterfaceDataFileSOV0114(string projectName)
            : base(projectName)
        {
        }

        /// <summary>
        /// Same sequence as the base class; only the seventh entry differs, an
        /// ExtendHostCommProtocolDataSOV0114.
        /// </summary>
        protected override void FillProtocolBaseSOList()
        {
            ProtocolDataBaseSOBase converter = null;

            hostCom1ProtocolDataSOBase = new HostCom1ProtocolDataSOBaseV0114();
            protocolDataBaseSOList.Add((ProtocolDataBaseSOBase)hostCom1ProtocolDataSOBase);
            converter = new HostCom2ProtocolDataSOBaseV150();
            protocolDataBaseSOList.Add(converter);
            converter = new HostCom3ProtocolDataSOBaseV150();
            protocolDataBaseSOList.Add(converter);
            converter = new HostCom4ProtocolDataSOBaseV150();
            protocolDataBaseSOList.Add(converter);
            converter = new OILinkProtocolDataSOBase();
            protocolDataBaseSOList.Add(converter);
            converter = new PrinterProtocolDataSOBase();
            protocolDataBaseSOList.Add(converter);
            converter = new ExtendHostCommProtocolDataSOV0114();
            protocolDataBaseSOList.Add(converter);

            FillUserProtocolSOList();
        }

    }

}

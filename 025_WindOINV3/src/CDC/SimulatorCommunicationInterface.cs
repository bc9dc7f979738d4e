/*
 * Two protobuf-net contracts describe communication interfaces. SimulatorCommunicationInterface
 * holds a list of SimulatorInterfaceBaseCDC entries plus an interface type byte and an OI link
 * protocol byte. Each entry records its interface type, its chosen protocol and the protocols it
 * can offer. Neither class creates its list, so the lists are null until a caller or the
 * deserializer sets them.
 */
using ProtoBuf;
using System.Collections.Generic;

namespace WindOINV3.CDC
{
    [ProtoContract]
    public class SimulatorCommunicationInterface
    {
        /// <summary>
        /// This list has no initializer. A list that was empty when written produces no entries and
        /// comes back null, so readers must check for null.
        /// </summary>
        private List<SimulatorInterfaceBaseCDC> listInterfaceBaseCDC;
        private byte interfaceType;
        private byte oiLinkProtocol;

        /// <summary>
        /// Each entry is written as a nested message under tag 1, in list order.
        /// </summary>
        [ProtoMember(1)]
        public List<SimulatorInterfaceBaseCDC> ListInterfaceBaseCDC
        {
            get
            {
                return listInterfaceBaseCDC;
            }

            set
            {
                listInterfaceBaseCDC = value;
            }
        }

        [ProtoMember(2)]
        public byte InterfaceType
        {
            get
            {
                return interfaceType;
            }

            set
            {
                interfaceType = value;
            }
        }

        [ProtoMember(3)]
        public byte OILinkProtocol
        {
            get
            {
                return oiLinkProtocol;
            }

            set
            {
                oiLinkProtocol = value;
            }
        }
    }

    [ProtoContract]
    public class SimulatorInterfaceBaseCDC
    {
        private eCommunicationInterfaceType communicationInterfaceType;
        /// <summary>
        /// The chosen protocol is stored apart from the list of choices. Nothing here checks that
        /// it appears in ListSelectableProtocols.
        /// </summary>
        private eSelectableProtocol selectableProtocol;
        private List<eSelectableProtocol> listSelectableProtocols;

        [ProtoMember(1)]
        public eCommunicationInterfaceType CommunicationInterfaceType
        {
            get
            {
                return communicationInterfaceType;
            }

            set
            {
                communicationInterfaceType = value;
            }
        }

        [ProtoMember(2)]
        public eSelectableProtocol SelectableProtocol
        {
            get
            {
                return selectableProtocol;
            }

            set
            {
                selectableProtocol = value;
            }
        }

        [ProtoMember(3)]
        public List<eSelectableProtocol> ListSelectableProtocols
        {
            get
            {
                return listSelectableProtocols;
            }

            set
            {
                listSelectableProtocols = value;
            }
        }
    }
}

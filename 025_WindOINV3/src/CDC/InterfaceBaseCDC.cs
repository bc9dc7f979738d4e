using System.Collections.Generic;

namespace WindOINV3.CDC
{
    using System;

    /// <summary>
    /// Interface Base CDC class is used to Interface Base configurations.
    /// </summary>
    public class InterfaceBaseCDC : BaseCDC
    {
        #region Member(s)

        /// <summary>
        /// Instance of interface enum for Communication Interface Type.
        /// </summary>
        private eCommunicationInterfaceType m_eCommunicationInterfaceType;

        /// <summary>
        /// Instance of interface enum for Selected Protocol.
        /// </summary>
        private eSelectableProtocol m_eSelectedProtocol;

        /// <summary>
        /// Instance of Array of Selectable Protocols.
        /// </summary>
        private List<eSelectableProtocol> m_ArrSelectableProtocols;

        #endregion Member(s)

        #region Property(ies)

        /// <summary>
        /// Property for getting or setting the Communication Interface Type.
        /// δ Get : Gets Communication Interface Type.
        /// δ Set : Sets Communication Interface Type.
        /// </summary>
        public eCommunicationInterfaceType CommunicationInterfaceType
        {
            get
            {
                return m_eCommunicationInterfaceType;
            }

            set
            {
                m_eCommunicationInterfaceType = value;
            }
        }

        /// <summary>
        /// Property for getting or setting the Selectable Protocol.
        /// δ Get : Gets Selectable Protocol.
        /// δ Set : Sets Selectable Protocol.
        /// </summary>
        public eSelectableProtocol SelectableProtocol
        {
            get
            {
                return m_eSelectedProtocol;
            }

            set
            {
                m_eSelectedProtocol = value;
            }
        }

        /// <summary>
        /// Property for getting or setting the Selectable Protocols.
        /// δ Get : Gets Selectable Protocols from the List.
        /// δ Set : Sets Selectable Protocols into the List.
        /// </summary>
        public List<eSelectableProtocol> ArrSelectableProtocols
        {
            get
            {
                return m_ArrSelectableProtocols;
            }
            set
            {
                m_ArrSelectableProtocols = value;
            }
        }

        #endregion Property(ies)

        #region Constructor(s)

        /// <summary>
        /// Constructor for the Interface Base CDC Class.
        /// δ m_eCommunicationInterfaceType will be initialized.
        /// δ m_eSelectedProtocol will be initialized.
        /// δ m_ArrSelectableProtocols will be initialized.
        /// </summary>
        public InterfaceBaseCDC()
        {
            // Both enums start at their INVALID values. The protocol list starts empty, not null.
            this.m_eCommunicationInterfaceType = eCommunicationInterfaceType.E_COMM_INTERFACE_INVALID;
            this.m_eSelectedProtocol = eSelectableProtocol.E_PROTOCOL_INVALID;
            this.ArrSelectableProtocols = new List<eSelectableProtocol>();
        }

        /// <summary>
        /// The Copy constructor for Interface Base CDC.
        /// </summary>
        /// <param name="a_InterfaceCDC">
        /// Instance of Interface Base CDC Object.
        /// </param>
        public InterfaceBaseCDC(InterfaceBaseCDC a_InterfaceCDC)
        {
            // A null source leaves both enums at their type defaults and the protocol list null.
            if (a_InterfaceCDC != null)
            {
                this.m_eCommunicationInterfaceType = a_InterfaceCDC.m_eCommunicationInterfaceType;
                this.m_eSelectedProtocol = a_InterfaceCDC.m_eSelectedProtocol;
                
                // For a_InterfaceCDC.m_ArrSelectableProtocols.
                if (m_ArrSelectableProtocols == null)
                {
                    m_ArrSelectableProtocols = new List<eSelectableProtocol>();
                }
                else
                {
                    m_ArrSelectableProtocols.Clear();
                }

                // A null source list gives an empty list here. So a copy made from a non-null
                // source always has a non-null list.
                if (a_InterfaceCDC.m_ArrSelectableProtocols != null)
                {
                    foreach (eSelectableProtocol _eEnumProtocol in a_InterfaceCDC.m_ArrSelectableProtocols)
                    {
                        m_ArrSelectableProtocols.Add(_eEnumProtocol);
                    }
                }
            }
        }

        #endregion Constructor(s)

        #region Function(s)

        /// <summary>
        /// Virtual Method for Clone Object.
        /// </summary>
        /// <returns>cloned object</returns>
        public virtual object Clone()
        {
            // The protocol list is copied, so adding or removing protocols in the clone leaves
            // this instance unchanged.
            InterfaceBaseCDC _objInterfaceBaseCDC = new InterfaceBaseCDC(this);
            return _objInterfaceBaseCDC;
        }

        /// <summary>
        /// Does nothing here. Derived interfaces can override it to check their own device
        /// addresses.
        /// </summary>
        public virtual void ValidateDeviceAddress(ValidateDeviceInformation validateInfo)
        {
            return;
        }
        #endregion Function(s)
    }
}

/*
 * Stores the line settings of an OI link interface: baud rate, data bits, stop bits, parity and
 * flow control. The parameterless constructor tags the instance as an OI link and starts at 115200
 * baud, 8 data bits, one stop bit, no parity and no flow control. The copy constructor copies
 * those five fields after the base copy, and Clone returns such a copy, so the clone holds its own
 * values.
 */
using System;
using System.Xml.Serialization;
using GartaVan;
namespace WindOINV3.CDC
{
    /// <summary>
    /// Represents the OI link communication interface settings.
    /// </summary>  
    public class OILinkInterfaceCDC : InterfaceBaseCDC
    {
        #region <<Private Members>>
        /// <summary>
        /// private variable declarations
        /// </summary>       
        private eBaudRate m_eBaudRate;
        private eBitRate m_eBitRate;
        private eStopBit m_eStopBit;
        private eParityBit m_eParityBit;
        private eFlowControl m_eFlowControl;
        #endregion

        #region <<Public Properties>>
        /// <summary>
        /// Gets or sets BaudRate.
        /// </summary>
        public eBaudRate BaudRate
        {
            get { return m_eBaudRate; }
            set { m_eBaudRate = value; }
        }
        /// <summary>
        /// Gets or sets BitRate.
        /// </summary>
        public eBitRate BitRate
        {
            get { return m_eBitRate; }
            set { m_eBitRate = value; }
        }
        /// <summary>
        /// Gets or sets StopBit.
        /// </summary>
        public eStopBit StopBit
        {
            get { return m_eStopBit; }
            set { m_eStopBit = value; }
        }
        /// <summary>
        /// Gets or sets ParityBit.
        /// </summary>
        public eParityBit ParityBit
        {
            get { return m_eParityBit; }
            set { m_eParityBit = value; }
        }
        /// <summary>
        /// Gets or sets FlowControl.
        /// </summary>
        public eFlowControl FlowControl
        {
            get { return m_eFlowControl; }
            set { m_eFlowControl = value; }
        }
        #endregion

        #region <<Constructor/Destructor>>
        public OILinkInterfaceCDC()
        {
            this.CommunicationInterfaceType = eCommunicationInterfaceType.E_COMM_INTERFACE_OI_LINK;
            // These defaults apply only to instances made by this constructor, because the copy
            // constructor does not chain to it.
            m_eBaudRate = eBaudRate.E_115200;
            m_eBitRate = eBitRate.E_8_BIT;
            m_eStopBit = eStopBit.E_1_BIT;
            m_eParityBit = eParityBit.E_NONE_PARITY;
            m_eFlowControl = eFlowControl.E_FLOW_CONTROL_NONE;
        }
        /// <summary>
        /// Sets no interface type itself, so the copy's type tag is whatever base(...) gives it.
        /// </summary>
        public OILinkInterfaceCDC(OILinkInterfaceCDC a_OILinkInterfaceCDC)
            : base(a_OILinkInterfaceCDC)
        {
            // With a null source, the five fields keep the zero value of their enum types rather
            // than the defaults set by the parameterless constructor.
            if (a_OILinkInterfaceCDC != null)
            {
                m_eBaudRate = a_OILinkInterfaceCDC.m_eBaudRate;
                m_eBitRate = a_OILinkInterfaceCDC.m_eBitRate;
                m_eStopBit = a_OILinkInterfaceCDC.m_eStopBit;
                m_eParityBit = a_OILinkInterfaceCDC.m_eParityBit;
                m_eFlowControl = a_OILinkInterfaceCDC.m_eFlowControl;
            }
        }
        #endregion << Constructor/Destructor >>
        #region <<Methods>>

        public override Object Clone()
        {
            return new OILinkInterfaceCDC(this);
        }
        #endregion
    }
}

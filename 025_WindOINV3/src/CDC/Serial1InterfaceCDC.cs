/*
 * Holds the settings of the first serial interface on top of the state kept by InterfaceBaseCDC:
 * its own line parameters, a separate HostIFDriverSerialInfo and a list of ports. The default
 * constructor marks the interface type as serial 1 and fills in the defaults. The copy
 * constructor, which Clone calls, first passes the source to the base copy constructor. It then
 * copies the enums, clones the host driver settings and copies the port list entry by entry.
 */
using System.Collections.Generic;

namespace WindOINV3.CDC
{
    /// <summary>
    /// Serial 1 Interface class
    /// </summary>
    public class Serial1InterfaceCDC : InterfaceBaseCDC
    {
        private eBaudRate m_eBaudRate;
        private eBitRate m_eBitRate;
        private eStopBit m_eStopBit;
        private eParityBit m_eParityBit;
        private eFlowControl m_eFlowControl;
        private ePort m_ePort;
        /// <summary>
        /// Kept apart from the interface's own line fields. The default constructor gives it
        /// HostIFDriverSerialInfo's defaults, which equal this class's own defaults, but later
        /// changes to either set do not touch the other.
        /// </summary>
        private HostIFDriverSerialInfo m_objSerialInfoForHostIFDriver;
        /// <summary>
        /// Has no access modifier, so it is private. The AvailablePortArray property returns and
        /// accepts this list by reference.
        /// </summary>
        List<ePort> m_ArrAvailablePort;

        #region Properties
        /// <summary>
        /// Method to get and  set Baud rate
        /// </summary>
        public eBaudRate BaudRate
        {
            get { return m_eBaudRate; }
            set { m_eBaudRate = value; }
        }
        /// <summary>
        /// Method to get and set Bit rate.
        /// </summary>
        public eBitRate BitRate
        {
            get { return m_eBitRate; }
            set { m_eBitRate = value; }
        }
        /// <summary>
        /// Method to get and set stop bit
        /// </summary>
        public eStopBit StopBit
        {
            get { return m_eStopBit; }
            set { m_eStopBit = value; }
        }
        /// <summary>
        /// Method to get and set Parity Bit
        /// </summary>
        public eParityBit ParityBit
        {
            get { return m_eParityBit; }
            set { m_eParityBit = value; }
        }
        /// <summary>
        /// Method to get and set Flow control
        /// </summary>
        public eFlowControl FlowControl
        {
            get { return m_eFlowControl; }
            set { m_eFlowControl = value; }
        }
        /// <summary>
        /// Method to get and set Port.
        /// </summary>
        public ePort Port
        {
            get { return m_ePort; }
            set { m_ePort = value; }
        }

        public HostIFDriverSerialInfo SerialInfoForHostIFDriverObj
        {
            get { return m_objSerialInfoForHostIFDriver; }
            set { m_objSerialInfoForHostIFDriver = value; }
        }


        public List<ePort> AvailablePortArray
        {
            get { return m_ArrAvailablePort; }
            set { m_ArrAvailablePort = value; }
        } 
        #endregion
        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        public Serial1InterfaceCDC()
        {
            // Sets the interface type held by the base class to serial 1. The line defaults are
            // 115200 baud, 7 data bits, 1 stop bit, no parity, no flow control and RS232C.
            CommunicationInterfaceType = eCommunicationInterfaceType.E_COMM_INTERFACE_SERIAL_1;
            m_eBaudRate = eBaudRate.E_115200;
            m_eBitRate = eBitRate.E_7_BIT;
            m_eStopBit = eStopBit.E_1_BIT;
            m_eParityBit = eParityBit.E_NONE_PARITY;
            m_eFlowControl = eFlowControl.E_FLOW_CONTROL_NONE;
            m_ePort = ePort.E_RS232C;
            m_objSerialInfoForHostIFDriver = new HostIFDriverSerialInfo();
            m_ArrAvailablePort = new List<ePort>();
        }
        /// <summary>
        /// Copy constructor.
        /// </summary>
        public Serial1InterfaceCDC(Serial1InterfaceCDC a_Serial1InterfaceCDC)
            :
            base(a_Serial1InterfaceCDC)
        {
            // A null source still reaches the base copy constructor, but no field here is
            // assigned: the enums stay at zero, and the host driver settings and port list stay
            // null.
            if (a_Serial1InterfaceCDC != null)
            {
                m_eBaudRate = a_Serial1InterfaceCDC.m_eBaudRate;
                m_eBitRate = a_Serial1InterfaceCDC.m_eBitRate;
                m_eStopBit = a_Serial1InterfaceCDC.m_eStopBit;
                m_eParityBit = a_Serial1InterfaceCDC.m_eParityBit;
                m_eFlowControl = a_Serial1InterfaceCDC.m_eFlowControl;
                m_ePort = a_Serial1InterfaceCDC.m_ePort;


                // The settings are cloned rather than shared, so editing the copy's host driver
                // settings does not change the source's. If the source holds null, the copy's
                // field stays null as well.
                if (a_Serial1InterfaceCDC.m_objSerialInfoForHostIFDriver != null)
                {
                    m_objSerialInfoForHostIFDriver = (HostIFDriverSerialInfo)a_Serial1InterfaceCDC.m_objSerialInfoForHostIFDriver.Clone();
                }

                // When the source is non-null, the copy gets a list of its own, which stays empty
                // if the source list is null. ePort values are enums, so each Add copies the
                // value. Example: a source list holding E_RS232C gives a separate one-element
                // list.
                if (m_ArrAvailablePort != null)
                {
                    m_ArrAvailablePort.Clear();
                }
                else
                {
                    m_ArrAvailablePort = new List<ePort>();
                }

                if (a_Serial1InterfaceCDC.m_ArrAvailablePort != null)
                {

                    foreach (ePort ePortValue in a_Serial1InterfaceCDC.m_ArrAvailablePort)
                    {
                        m_ArrAvailablePort.Add(ePortValue);
                    }
                }
            }
        }

        public override object Clone()
        {
            // Overrides the base Clone, so cloning through an InterfaceBaseCDC reference yields a
            // Serial1InterfaceCDC that carries all of its serial fields.
            return new Serial1InterfaceCDC(this);
        }
        #endregion
    }
}

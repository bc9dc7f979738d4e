/*
 * Holds the settings of one serial interface tagged as serial 3: baud rate, data bits, stop bits,
 * parity, flow control, the chosen port, the list of ports on offer, and a serial-info object for
 * the host interface driver. The default constructor sets fixed starting values. The copy
 * constructor and Clone build an independent copy: they clone the driver info and rebuild the port
 * list, so the two objects never share either reference.
 */
using System.Collections.Generic;

namespace WindOINV3.CDC
{
    public class Serial3InterfaceCDC : InterfaceBaseCDC
    {
        private eBaudRate m_eBaudRate;
        private eBitRate m_eBitRate;
        private eStopBit m_eStopBit;
        private eParityBit m_eParityBit;
        private eFlowControl m_eFlowControl;
        private ePort m_ePort;
        /// <summary>
        /// The copy constructor replaces this with a Clone of the source's object rather than
        /// sharing it.
        /// </summary>
        private HostIFDriverSerialInfo m_objSeria3InfoForHostIFDriver;
        /// <summary>
        /// These are the ports on offer for selection, separate from the chosen Port. The setter
        /// lets a caller replace the whole list, including with null.
        /// </summary>
        private List<ePort> m_ArrAvailablePort;

        public eBaudRate BaudRate
        {
            get { return m_eBaudRate; }
            set { m_eBaudRate = value; }
        }

        public eBitRate BitRate
        {
            get { return m_eBitRate; }
            set { m_eBitRate = value; }
        }

        public eStopBit StopBit
        {
            get { return m_eStopBit; }
            set { m_eStopBit = value; }
        }

        public eParityBit ParityBit
        {
            get { return m_eParityBit; }
            set { m_eParityBit = value; }
        }

        public eFlowControl FlowControl
        {
            get { return m_eFlowControl; }
            set { m_eFlowControl = value; }
        }

        public ePort Port
        {
            get { return m_ePort; }
            set { m_ePort = value; }
        }

        public HostIFDriverSerialInfo SerialInfoForHostIFDriverObj
        {
            get { return m_objSeria3InfoForHostIFDriver; }
            set { m_objSeria3InfoForHostIFDriver = value; }
        }

        public List<ePort> AvailablePortArray
        {
            get { return m_ArrAvailablePort; }
            set { m_ArrAvailablePort = value; }
        }

        /// <summary>
        /// After the base constructor runs, the instance is tagged with the serial-3 interface
        /// type. The defaults are then 9600 baud, 8 data bits, 1 stop bit, no parity, ER flow
        /// control and the RS232C port, with an empty port list and a fresh driver info object.
        /// </summary>
        public Serial3InterfaceCDC() : base()
        {
            CommunicationInterfaceType = eCommunicationInterfaceType.E_COMM_INTERFACE_SERIAL_3;
            m_eBaudRate = eBaudRate.E_9600;
            m_eBitRate = eBitRate.E_8_BIT;
            m_eStopBit = eStopBit.E_1_BIT;
            m_eParityBit = eParityBit.E_NONE_PARITY;
            m_eFlowControl = eFlowControl.E_ER;
            m_ePort = ePort.E_RS232C;
            m_objSeria3InfoForHostIFDriver = new HostIFDriverSerialInfo();
            m_ArrAvailablePort = new List<ePort>();
        }

        /// <summary>
        /// With a null argument the whole body is skipped. The enum fields then keep their zero
        /// values and the reference fields stay null, because this constructor does not chain to
        /// the default one.
        /// </summary>
        public Serial3InterfaceCDC(Serial3InterfaceCDC a_Serial3InterfaceCDC) : base(a_Serial3InterfaceCDC)
        {
            if (a_Serial3InterfaceCDC != null)
            {
                m_eBaudRate = a_Serial3InterfaceCDC.m_eBaudRate;
                m_eBitRate = a_Serial3InterfaceCDC.m_eBitRate;
                m_eStopBit = a_Serial3InterfaceCDC.m_eStopBit;
                m_eParityBit = a_Serial3InterfaceCDC.m_eParityBit;
                m_eFlowControl = a_Serial3InterfaceCDC.m_eFlowControl;
                m_ePort = a_Serial3InterfaceCDC.m_ePort;
                // If the source has no driver info, this copy's field is left null rather than
                // given a new object.
                if (a_Serial3InterfaceCDC.m_objSeria3InfoForHostIFDriver != null)
                {
                    m_objSeria3InfoForHostIFDriver = (HostIFDriverSerialInfo)(a_Serial3InterfaceCDC.m_objSeria3InfoForHostIFDriver.Clone());
                }
                // This makes sure the object owns an empty list before copying, so entries are
                // added to this object's list and never to the source's.
                if (m_ArrAvailablePort != null)
                {
                    m_ArrAvailablePort.Clear();
                }
                else
                {
                    m_ArrAvailablePort = new List<ePort>();
                }
                // Elements are copied one by one. Because ePort values are enums, the new list
                // holds values and shares nothing with the source list. A null source list leaves
                // this copy with an empty list.
                if (a_Serial3InterfaceCDC.m_ArrAvailablePort != null)
                {
                    foreach (ePort eport in a_Serial3InterfaceCDC.m_ArrAvailablePort)
                    {
                        m_ArrAvailablePort.Add(eport);
                    }
                }
            }
        }

        /// <summary>
        /// Returns a new instance built by the copy constructor, so changes to the clone's port
        /// list or driver info do not reach this object.
        /// </summary>
        public override object Clone()
        {
            return (new Serial3InterfaceCDC(this));
        }
    }
}

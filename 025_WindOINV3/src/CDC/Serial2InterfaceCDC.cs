/*
 * Holds the settings of the second serial interface in the same shape as Serial1InterfaceCDC: its
 * own line parameters, a HostIFDriverSerialInfo, a port list and the InterfaceBaseCDC state. It
 * differs only in its interface type and its defaults. Clone calls the copy constructor, which
 * runs the base copy first, then copies the enums, clones the host driver settings and rebuilds
 * the port list.
 */
using System.Collections.Generic;

namespace WindOINV3.CDC
{
    /// <summary>
    /// Serial 2 Interface class
    /// </summary>
    public class Serial2InterfaceCDC : InterfaceBaseCDC
    {
        private eBaudRate m_eBaudRate;
        private eBitRate m_eBitRate;
        private eStopBit m_eStopBit;
        private eParityBit m_eParityBit;
        private eFlowControl m_eFlowControl;
        private ePort m_ePort;
        /// <summary>
        /// Independent of the line fields above. After the default constructor it holds
        /// HostIFDriverSerialInfo's defaults (115200, 7 bits, no flow control), which differ from
        /// this interface's own 9600 baud, 8 bits and E_ER flow control.
        /// </summary>
        private HostIFDriverSerialInfo m_objSeria2InfoForHostIFDriver;
        List<ePort> m_ArrAvailablePort;
        #region Properties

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
            get { return m_objSeria2InfoForHostIFDriver; }
            set { m_objSeria2InfoForHostIFDriver = value; }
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
        public Serial2InterfaceCDC()
        {
            // Sets the base interface type to serial 2. The defaults are 9600 baud, 8 data bits, 1
            // stop bit, no parity, E_ER flow control and RS232C.
            CommunicationInterfaceType = eCommunicationInterfaceType.E_COMM_INTERFACE_SERIAL_2;
            m_eBaudRate = eBaudRate.E_9600;
            m_eBitRate = eBitRate.E_8_BIT;
            m_eStopBit = eStopBit.E_1_BIT;
            m_eParityBit = eParityBit.E_NONE_PARITY;
            m_eFlowControl = eFlowControl.E_ER;
            m_ePort = ePort.E_RS232C;
            m_objSeria2InfoForHostIFDriver = new HostIFDriverSerialInfo();
            m_ArrAvailablePort = new List<ePort>();
        }
        /// <summary>
        /// Clonning constructor
        /// </summary>
        public Serial2InterfaceCDC(Serial2InterfaceCDC a_Serial2InterfaceCDC)
            :
            base(a_Serial2InterfaceCDC)
        {
            // With a null source only the base copy constructor runs, and every field here stays
            // at zero or null.
            if (a_Serial2InterfaceCDC != null)
            {
                m_eBaudRate = a_Serial2InterfaceCDC.m_eBaudRate;
                m_eBitRate = a_Serial2InterfaceCDC.m_eBitRate;
                m_eStopBit = a_Serial2InterfaceCDC.m_eStopBit;
                m_eParityBit = a_Serial2InterfaceCDC.m_eParityBit;
                m_eFlowControl = a_Serial2InterfaceCDC.m_eFlowControl;
                m_ePort = a_Serial2InterfaceCDC.m_ePort;

                // Cloning gives the copy its own host driver settings; a null value in the source
                // leaves this field null.
                if (a_Serial2InterfaceCDC.m_objSeria2InfoForHostIFDriver != null)
                {
                    m_objSeria2InfoForHostIFDriver = (HostIFDriverSerialInfo)a_Serial2InterfaceCDC.m_objSeria2InfoForHostIFDriver.Clone();
                }

                // Port values are enums and are added one by one to a list owned by the copy, so
                // later changes to either list do not affect the other.
                if (m_ArrAvailablePort != null)
                {
                    m_ArrAvailablePort.Clear();
                }
                else
                {
                    m_ArrAvailablePort = new List<ePort>();
                }

                if (a_Serial2InterfaceCDC.m_ArrAvailablePort != null)
                {

                    foreach (ePort ePortValue in a_Serial2InterfaceCDC.m_ArrAvailablePort)
                    {
                        m_ArrAvailablePort.Add(ePortValue);
                    }
                }

            }
        }

        public override object Clone()
        {
            // Returns a Serial2InterfaceCDC through the base Clone signature; callers cast the
            // object result back.
            return new Serial2InterfaceCDC(this);
        }
        #endregion
    }
}

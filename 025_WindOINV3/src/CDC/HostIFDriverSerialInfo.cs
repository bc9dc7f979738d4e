/*
 * Holds one set of serial line settings (baud rate, data bits, stop bits, parity, flow control and
 * port) as plain enum fields. The copy constructor, which Clone calls, copies them.
 * Serial1InterfaceCDC and Serial2InterfaceCDC each create one with the defaults below and clone it
 * when they are copied, so each copy gets its own instance instead of sharing the source's.
 */
using System;

namespace WindOINV3.CDC
{ 
    public class HostIFDriverSerialInfo : System.ICloneable
    {
        private eBaudRate m_eDefaultBaudRate;
        private eBitRate m_eDefaultBitRate;
        private eStopBit m_eDefaultStopBit;
        private eParityBit m_eDefaultParityBit;
        private eFlowControl m_eDefaultFlowControl;
        private ePort m_eDefaultPort;

        #region Properties

        public eBaudRate DefaultBaudRate 
        {
            get { return m_eDefaultBaudRate; }
            set { m_eDefaultBaudRate = value; }
        }
        public eBitRate DefaultBitRate
        {
            get { return m_eDefaultBitRate; }
            set { m_eDefaultBitRate = value; }
        }
        public eStopBit DefaultStopBit
        {
            get { return m_eDefaultStopBit; }
            set { m_eDefaultStopBit = value; }
        }
        public eParityBit DefaultParityBit
        {
            get { return m_eDefaultParityBit; }
            set { m_eDefaultParityBit = value; }
        }
        public eFlowControl DefaultFlowControl
        {
            get { return m_eDefaultFlowControl; }
            set { m_eDefaultFlowControl = value; }
        }
        public ePort DefaultPort
        {
            get { return m_eDefaultPort; }
            set { m_eDefaultPort = value; }
        }
       
        #endregion

        #region Constructor
       
        /// <summary>
        /// These defaults match the ones Serial1InterfaceCDC gives its own line settings: 115200, 7
        /// bits, 1 stop bit, no parity, no flow control and RS232C. They do not match
        /// Serial2InterfaceCDC's, which starts at 9600 with 8 bits and E_ER flow control.
        /// </summary>
        public HostIFDriverSerialInfo()
        {
            m_eDefaultBaudRate = eBaudRate.E_115200;
            m_eDefaultBitRate = eBitRate.E_7_BIT;
            m_eDefaultStopBit = eStopBit.E_1_BIT;
            m_eDefaultParityBit = eParityBit.E_NONE_PARITY;
            m_eDefaultFlowControl = eFlowControl.E_FLOW_CONTROL_NONE;
            m_eDefaultPort = ePort.E_RS232C;
        }
        /// <summary>
        /// To Clone the object
        /// </summary>
        public HostIFDriverSerialInfo(HostIFDriverSerialInfo a_SerialInfoForHostIFDriver)
        {
            // A null source skips all copying, so every field keeps its enum's zero value rather
            // than the defaults set by the parameterless constructor.
            if (a_SerialInfoForHostIFDriver != null)
            {
                m_eDefaultBaudRate = a_SerialInfoForHostIFDriver.m_eDefaultBaudRate;
                m_eDefaultBitRate = a_SerialInfoForHostIFDriver.m_eDefaultBitRate;
                m_eDefaultStopBit = a_SerialInfoForHostIFDriver.m_eDefaultStopBit;
                m_eDefaultParityBit = a_SerialInfoForHostIFDriver.m_eDefaultParityBit;
                m_eDefaultFlowControl = a_SerialInfoForHostIFDriver.m_eDefaultFlowControl;
                m_eDefaultPort = a_SerialInfoForHostIFDriver.m_eDefaultPort;
            }
        }
        #endregion
        #region Clone Implement
        /// <summary>
        /// Returns a fresh HostIFDriverSerialInfo built by the copy constructor, so later changes
        /// to the clone do not reach this object; callers cast the object result back.
        /// </summary>
        public virtual object Clone()
        {
            return new HostIFDriverSerialInfo(this);
        }
        #endregion
    }
}

using System;
using System.Collections.Generic;

namespace WindOINV3.CDC
{
    /// <summary>
    /// This is the class that stores the user communication protocols.
    /// </summary>
    public class UserCommunicationCDC : global::System.ICloneable
    {
        private List<global::WindOINV3.CDC.ProtocolCDC> m_arrProtocolCDC;

        /// <summary>
        /// Get or set the list of protocols.
        /// </summary>
        public List<global::WindOINV3.CDC.ProtocolCDC> ArrProtocolCDC
        {
            get
            {
                return m_arrProtocolCDC;
            }
            set
            {
                m_arrProtocolCDC = value;
            }
        }

        public UserCommunicationCDC()
        {
            m_arrProtocolCDC = new List<ProtocolCDC>();
        }

        /// <summary>
        /// The list is built here, because field initialisers do not run before this constructor.
        /// With a null source the list stays null.
        /// </summary>
        public UserCommunicationCDC(UserCommunicationCDC a_UserCommunicationCDC)
        {
            if (a_UserCommunicationCDC != null)
            {
                if (this.m_arrProtocolCDC != null)
                {
                    this.m_arrProtocolCDC.Clear();
                }
                else
                {
                    this.m_arrProtocolCDC = new List<ProtocolCDC>();
                }
                if (a_UserCommunicationCDC.m_arrProtocolCDC != null)
                {
                    foreach (ProtocolCDC protocol in a_UserCommunicationCDC.m_arrProtocolCDC)
                    {
                        // Each protocol is copied through ProtocolCDC's copy constructor, so the
                        // copy shares no protocol objects with the source.
                        this.m_arrProtocolCDC.Add(new ProtocolCDC(protocol));
                    }
                }
            }
        }

        /// <summary>
        /// Do deep copy of members of this class
        /// </summary>
        public virtual object Clone()
        {
            return new UserCommunicationCDC(this);
        }

        /// <summary>
        /// Validate the device addresses of every protocol.
        /// </summary>
        public void ValidateDeviceAddress(ValidateDeviceInformation validateInfo)
        {
            // Throws if ArrProtocolCDC has been set to null; an empty list validates nothing.
            if (ArrProtocolCDC.Count > 0)
            {
                foreach (ProtocolCDC protocol in ArrProtocolCDC)
                {
                    protocol.ValidateDeviceAddress(validateInfo);
                }
            }
        }
    }
}

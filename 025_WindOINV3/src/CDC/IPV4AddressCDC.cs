/*
 * Holds a single unsigned 64-bit default value for an extension entry marked with the IPv4 address
 * data type. The copy constructor duplicates that value together with the type and parameter name,
 * and Clone builds its copy through that constructor. ValidateData returns success
 * unconditionally, so no range check is applied to the stored value.
 */
using System;
using System.Xml.Serialization;
using GartaVan;

namespace WindOINV3.CDC
{
    /// <summary>
    /// Represents IPv4 address extension data.
    /// </summary>
    public class IPV4AddressCDC : ExtensionBaseCDC
    {
        #region <<Private Members>>
        /// <summary>
        /// private variable declarations
        /// </summary>
        private UInt64 m_ulDefaultValue = 0;
        #endregion

        #region <<Public Properties>>
        /// <summary>
        /// Gets or sets DefaultValue.
        /// </summary>
        public UInt64 DefaultValue
        {
            get { return m_ulDefaultValue; }
            set { m_ulDefaultValue = value; }
        }
        #endregion

        #region <<Constructor/Destructor>>
        public IPV4AddressCDC()
        {
            m_ulDefaultValue = 0;
            this.ExtensionDataType = eExtensionDataType.E_IPV4ADDRESS;
        }
        /// <summary>
        /// A null source leaves the default value at zero from its field initializer, and no type
        /// tag is set here.
        /// </summary>
        public IPV4AddressCDC(IPV4AddressCDC a_IPV4AddressCDC)
            : base(a_IPV4AddressCDC)
        {
            if (a_IPV4AddressCDC != null)
            {
                m_ulDefaultValue = a_IPV4AddressCDC.m_ulDefaultValue;
                this.ExtensionDataType = a_IPV4AddressCDC.ExtensionDataType;
                this.ParameterName = a_IPV4AddressCDC.ParameterName;
            }
        }
        #endregion << Constructor/Destructor >>

        #region <<Methods>>
        public override eReturnValue ValidateData()
        {
            return eReturnValue.F_SUCCESS;
        }

        public virtual Object Clone()
        {
            return new IPV4AddressCDC(this);
        }

        #endregion
    }
}

using DevComponents.DotNetBar.Rendering;
using DevComponents.DotNetBar.SuperGrid;
using System;
using System.Diagnostics.Eventing.Reader;
using System.Security.Policy;
using System.Xml.Serialization;
using GartaVan;

namespace WindOINV3.CDC
{
    /// <summary>
    /// Represents the printer blocks names and its associated printer strings
    /// </summary>
    public class PrinterSettings : ICloneable
    {
        #region Private Members
        /// <summary>
        /// Numeric printer code that goes with CodeName; zero by default.
        /// </summary>
        private int m_iCodeValue;
        /// <summary>
        /// stores the printer functionality name
        /// </summary>
        private string m_strCodeName;

        /// <summary>
        /// stores the printer functionality description
        /// </summary>
        private string m_strDetails;
        #endregion

        #region <<Public Properties>>
        /// <summary>
        /// Gets or sets CodeValue.
        /// </summary>
        public int CodeValue
        {
            get { return m_iCodeValue; }
            set { m_iCodeValue = value; }
        }

        /// <summary>
        /// Gets or sets CodeName.
        /// </summary>
        public String CodeName
        {
            get { return m_strCodeName; }
            set { m_strCodeName = value; }
        }
        /// <summary>
        /// Gets or sets Details.
        /// </summary>
        public String Details
        {
            get { return m_strDetails; }
            set { m_strDetails = value; }
        }
        #endregion

        #region <<Constructor/Destructor>>
        /// <summary>
        /// Initializes a new instance of the <see cref="PrinterSettings"/> class.
        /// </summary>
        public PrinterSettings()
        {
            // Empty strings rather than null, so callers can read CodeName and Details without a
            // null check.
            this.m_iCodeValue = 0;
            this.m_strCodeName = "";
            this.m_strDetails = "";
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="PrinterSettings"/> class.
        /// </summary>
        /// <param name="a_PrinterSettings">an instance of the PrinterSettings</param>
        public PrinterSettings(PrinterSettings a_PrinterSettings)
        {
            // With a null source the two strings stay null, unlike the empty strings set by the
            // parameterless constructor.
            if (a_PrinterSettings != null)
            {
                this.m_iCodeValue = a_PrinterSettings.m_iCodeValue;
                // Strings are immutable, so sharing the references gives the copy the same effect
                // as a deep copy.
                this.m_strCodeName = a_PrinterSettings.m_strCodeName;
                this.m_strDetails = a_PrinterSettings.m_strDetails;
            }
        }
        #endregion << Constructor/Destructor >>
        #region<<Interface Membes>>
        /// <summary>
        /// used to clone the object
        /// </summary>
        /// <returns>returns a new instance of the object</returns>
        public virtual object Clone()
        {
            // Every field is a value type or a string, so this clone is fully independent of the
            // original.
            return new PrinterSettings(this);
        }
        #endregion
    }
}

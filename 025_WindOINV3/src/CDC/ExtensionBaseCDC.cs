using System;

namespace WindOINV3.CDC
{
    /// <summary>
    /// Abstract Class which stores the common values for Extension
    /// </summary>
    public abstract class ExtensionBaseCDC
    {
        #region member variables

        /// <summary>
        /// Variable which stores the parameter name.
        /// </summary>
        private String m_strParameterName;

        /// <summary>
        ///  Variable which stores the extension data type.
        /// </summary>
        private eExtensionDataType m_eExtensionDataType;

        #endregion member variables

        #region Properties

        /// <summary>
        /// Gets or sets the value of parameter name.
        /// </summary>
        public String ParameterName
        {
            get { return m_strParameterName; }
            set { m_strParameterName = value; }
        }

        /// <summary>
        /// Gets or sets the value of extenstion data type.
        /// </summary>
        public eExtensionDataType ExtensionDataType
        {
            get { return m_eExtensionDataType; }
            set { m_eExtensionDataType = value; }
        }

        #endregion Properties

        #region public methods

        /// <summary>
        /// Constructor ExtensionBaseCDC.
        /// Initializes the private member variables with default values
        /// </summary>
        public ExtensionBaseCDC()
        {
            // A new parameter starts with an empty name and E_INVALID_TYPE until a caller sets it.
            ParameterName = "";
            ExtensionDataType = eExtensionDataType.E_INVALID_TYPE;
        }

        /// <summary>
        /// Copy Constructor - accepts ExtensionBaseCDC as parameter and
        /// copies the parameter ExtensionBaseCDC values to the instance ExtensionBaseCDC values
        /// </summary>
        /// <param name="extensionBaseCDC">ExtensionBaseCDC</param>
        public ExtensionBaseCDC(ExtensionBaseCDC extensionBaseCDC)
        {
            // With a null source nothing is assigned. The name stays null, and the type takes the
            // enum's zero value, which need not be E_INVALID_TYPE.
            if (extensionBaseCDC != null)
            {
                // The properties only store and return, so copying through them matches copying
                // the fields.
                this.ParameterName = extensionBaseCDC.ParameterName;
                this.ExtensionDataType = extensionBaseCDC.ExtensionDataType;
            }
        }

        /// <summary>
        /// Validates the extension data.
        /// </summary>
        /// <returns>result of the validation</returns>
        public abstract eReturnValue ValidateData();
        #endregion public method
    }
}

namespace WindOINV3.CDC
{
    /// <summary>
    /// This is the class that stores the UINT16 CDC informtion.
    /// It is down casted from the ExtensionBaseCDC.
    /// </summary>
    public class UINT16CDC : global::WindOINV3.CDC.ExtensionBaseCDC
    {
        /// <summary>
        /// Stored as int, so the ranges hold whatever int a caller assigns; nothing here limits
        /// them to 16-bit unsigned values.
        /// </summary>
        private int m_iDefaultValue;
        private int m_iMinimumValue;
        private int m_iMaximumValue;

        /// <summary>
        /// Default value for the UINT16 CDC.
        /// </summary>
        public int DefaultValue
        {
            get { return m_iDefaultValue; }
            set { m_iDefaultValue = value; }
        }

        /// <summary>
        /// Minimum value for the UINT16 CDC.
        /// </summary>
        public int MinimumValue
        {
            get { return m_iMinimumValue; }
            set { m_iMinimumValue = value; }
        }

        /// <summary>
        /// Maximum value for the UINT16 CDC.
        /// </summary>
        public int MaximumValue
        {
            get { return m_iMaximumValue; }
            set { m_iMaximumValue = value; }
        }

        public UINT16CDC()
        {
            this.ExtensionDataType = eExtensionDataType.E_UINT16;
            m_iDefaultValue = 0;
            m_iMaximumValue = 0;
            m_iMinimumValue = 0;
        }

        /// <summary>
        /// A null source leaves the values at 0 and the data type at whatever the base class sets,
        /// because this constructor never assigns E_UINT16.
        /// </summary>
        public UINT16CDC(UINT16CDC a_UINT16CDC)
        {
            if (a_UINT16CDC != null)
            {
                this.m_iDefaultValue = a_UINT16CDC.m_iDefaultValue;
                this.m_iMaximumValue = a_UINT16CDC.m_iMaximumValue;
                this.m_iMinimumValue = a_UINT16CDC.m_iMinimumValue;
                this.ExtensionDataType = a_UINT16CDC.ExtensionDataType;
                this.ParameterName = a_UINT16CDC.ParameterName; 
            }
        }

        /// <summary>
        /// Validate the class.
        /// </summary>
        /// <returns> Flag indication success/failure </returns>
        public override eReturnValue ValidateData()
        {
            // Both bounds are inclusive: with min 0 and max 100, a default of 100 passes and 101
            // fails. A min above max fails every default.
            if (m_iDefaultValue < m_iMinimumValue || m_iDefaultValue > m_iMaximumValue)
            {
                return eReturnValue.F_FAILURE;
            }
            return eReturnValue.F_SUCCESS;
        }

        /// <summary>
        /// Declared virtual here, so a subclass can override it; it does not override a base Clone.
        /// </summary>
        public virtual object  Clone()
        {
            return new UINT16CDC(this);
        }
    }
}

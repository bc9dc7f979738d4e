namespace WindOINV3.CDC
{
    /// <summary>
    /// This is the class that stores the UINT32 CDC informtion.
    /// It is down casted from the ExtensionBaseCDC.
    /// </summary>
    public class UINT32CDC : global::WindOINV3.CDC.ExtensionBaseCDC
    {
        /// <summary>
        /// Stored as int, so values above int.MaxValue cannot be held even though the type is named
        /// UINT32.
        /// </summary>
        private int m_iDefaultValue;
        private int m_iMinimumValue;
        private int m_iMaximumValue;

        /// <summary>
        /// Default value for the UINT32 CDC.
        /// </summary>
        public int DefaultValue
        {
            get { return m_iDefaultValue; }
            set { m_iDefaultValue = value; }
        }

        /// <summary>
        /// Minimum value for the UINT32 CDC.
        /// </summary>
        public int MinimumValue
        {
            get { return m_iMinimumValue; }
            set { m_iMinimumValue = value; }
        }

        /// <summary>
        /// Maximum value for the UINT32 CDC.
        /// </summary>
        public int MaximumValue
        {
            get { return m_iMaximumValue; }
            set { m_iMaximumValue = value; }
        }

        public UINT32CDC()
        {
            this.ExtensionDataType = eExtensionDataType.E_UINT32;
            m_iDefaultValue = 0;
            m_iMaximumValue = 0;
            m_iMinimumValue = 0;
        }

        /// <summary>
        /// A null source leaves the values at 0 and the data type at whatever the base class sets,
        /// because this constructor never assigns E_UINT32.
        /// </summary>
        public UINT32CDC(UINT32CDC a_UINT32CDC)
        {
            if (a_UINT32CDC != null)
            {
                this.m_iDefaultValue = a_UINT32CDC.m_iDefaultValue;
                this.m_iMaximumValue = a_UINT32CDC.m_iMaximumValue;
                this.m_iMinimumValue = a_UINT32CDC.m_iMinimumValue;
                this.ExtensionDataType = a_UINT32CDC.ExtensionDataType;
                this.ParameterName = a_UINT32CDC.ParameterName;
            }
        }

        /// <summary>
        /// Validate the class.
        /// </summary>
        /// <returns> Flag indication success/failure </returns>
        public override eReturnValue ValidateData()
        {
            // Both bounds are inclusive. With the constructor defaults all at 0, validation
            // passes.
            if (m_iDefaultValue < m_iMinimumValue || m_iDefaultValue > m_iMaximumValue)
            {
                return eReturnValue.F_FAILURE;
            }
            return eReturnValue.F_SUCCESS;
        }

        public virtual object Clone()
        {
            return new UINT32CDC(this);
        }
    }
}

namespace WindOINV3.CDC
{
    /// <summary>
    /// Int16CDC class use for the INT16CDC.
    /// </summary>
    public class INT16CDC : ExtensionBaseCDC
    {
        #region Property(ies)

        /// <summary>
        /// Property for Default value.
        /// </summary>
        public int DefaultValue
        {
            get { return m_iDefaultValue; }
            set { m_iDefaultValue = value; }
        }

        /// <summary>
        /// Property for Minimum value.
        /// </summary>
        public int MinimumValue
        {
            get { return m_iMinimumValue; }
            set { m_iMinimumValue = value; }
        }

        /// <summary>
        /// Property for Maximum value.
        /// </summary>
        public int MaximumValue
        {
            get { return m_iMaximumValue; }
            set { m_iMaximumValue = value; }
        }

        #endregion Property(ies)

        #region Member(s)

        /// <summary>
        /// Instance of Default value.
        /// </summary>
        private int m_iDefaultValue;

        /// <summary>
        /// Instance of Minimum value.
        /// </summary>
        private int m_iMinimumValue;

        /// <summary>
        /// Instance of maximum value.
        /// </summary>
        private int m_iMaximumValue;

        #endregion Member(s)

        #region Constructor(s)

        /// <summary>
        /// All three values start at 0, so a new instance passes ValidateData.
        /// </summary>
        public INT16CDC()
        {
            ExtensionDataType = eExtensionDataType.E_INT16;

            this.m_iDefaultValue = 0;
            this.m_iMaximumValue = 0;
            this.m_iMinimumValue = 0;
        }

        /// <summary>
        /// The copy Constructor for Int16CDC.
        /// </summary>
        /// <param name="a_INT16CDC">
        /// Instance of Int16CDC.
        /// </param>
        public INT16CDC(INT16CDC a_INT16CDC)
            : base(a_INT16CDC)
        {
            // ExtensionDataType and ParameterName are taken from the source here, whatever the
            // base constructor sets. A null source leaves the three values at 0.
            if (a_INT16CDC != null)
            {
                this.m_iDefaultValue = a_INT16CDC.m_iDefaultValue;
                this.m_iMaximumValue = a_INT16CDC.m_iMaximumValue;
                this.m_iMinimumValue = a_INT16CDC.m_iMinimumValue;

                this.ExtensionDataType = a_INT16CDC.ExtensionDataType;
                this.ParameterName = a_INT16CDC.ParameterName;
            }
        }

        #endregion Constructor(s)

        #region Function(s)

        /// <summary>
        /// The range is inclusive at both ends. With minimum 1 and maximum 10, defaults 1 and 10
        /// pass, while 0 and 11 fail. If the minimum exceeds the maximum, every default fails.
        /// </summary>
        public override eReturnValue ValidateData()
        {
            if (m_iDefaultValue < m_iMinimumValue || m_iDefaultValue > m_iMaximumValue)
            {
                return eReturnValue.F_FAILURE;
            }
            return eReturnValue.F_SUCCESS;
        }

        /// <summary>
        /// This Method used for handling Int16CDC Instance. .
        /// </summary>
        /// <exception>
        /// NA
        /// </exception>
        /// <returns>
        /// On sucess - Returns Instance of the Object of Int16CDC.
        /// </returns>
        public virtual object Clone()
        {
            // Copies through the copy constructor, keeping the data type, parameter name and all
            // three values.
            INT16CDC objInt16 = new INT16CDC(this);
            return objInt16;
        }

        #endregion Function(s)
    }
}

namespace WindOINV3.CDC
{
    using System;

    /// <summary>
    /// Integer extension parameter of type E_INT32 whose default value must lie between its minimum
    /// and maximum.
    /// </summary>
    public class INT32CDC : ExtensionBaseCDC
    {
        #region Property(ies)

        /// <summary>
        /// Property for Default Value.
        /// </summary>
        public int DefaultValue
        {
            get { return m_iDefaultValue; }
            set { m_iDefaultValue = value; }
        }

        /// <summary>
        /// Property for Minimum Value.
        /// </summary>
        public int MinimumValue
        {
            get { return m_iMinimumValue; }
            set { m_iMinimumValue = value; }
        }

        /// <summary>
        /// Property for Maximum Value.
        /// </summary>
        public int MaximumValue
        {
            get { return m_iMaximumValue; }
            set { m_iMaximumValue = value; }
        }

        #endregion Property(ies)

        #region Member(s)

        /// <summary>
        /// Instance of Default Value.
        /// </summary>
        private int m_iDefaultValue;

        /// <summary>
        /// Instance of Minimum Value.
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
        public INT32CDC()
        {
            ExtensionDataType = eExtensionDataType.E_INT32;

            this.m_iDefaultValue = 0;
            this.m_iMaximumValue = 0;
            this.m_iMinimumValue = 0;
        }

        /// <summary>
        /// The Copy Constructor for INT32CDC.
        /// </summary>
        /// <param name="a_INT32CDC">Instance of INT32CDC.</param>
        public INT32CDC(INT32CDC a_INT32CDC)
            : base(a_INT32CDC)
        {
            // ExtensionDataType and ParameterName are taken from the source here, whatever the
            // base constructor sets. A null source leaves the three values at 0.
            if (a_INT32CDC != null)
            {
                this.m_iDefaultValue = a_INT32CDC.m_iDefaultValue;
                this.m_iMaximumValue = a_INT32CDC.m_iMaximumValue;
                this.m_iMinimumValue = a_INT32CDC.m_iMinimumValue;
                this.ExtensionDataType = a_INT32CDC.ExtensionDataType;
                this.ParameterName = a_INT32CDC.ParameterName;
            }
        }

        #endregion Constructor(s)

        #region Function(s)

        /// <summary>
        /// Both bounds are inclusive. With minimum -5 and maximum 5, defaults -5 and 5 pass, while
        /// 6 fails. A minimum above the maximum makes every default fail.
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
        /// This Method used for handling INT32CDCIntance.
        /// </summary>
        /// <exception>
        /// NA
        /// </exception>
        /// <returns>
        /// On sucess - Returns INT32CDC Instance.
        /// </returns>
        public virtual Object Clone()
        {
            // Copies through the copy constructor, so the clone is a separate INT32CDC with the
            // same values.
            INT32CDC objInt32Cdc = new INT32CDC(this);
            return objInt32Cdc;
        }

        #endregion Function(s)
    }
}

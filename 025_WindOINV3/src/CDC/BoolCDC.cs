/*
 * Describes a boolean extension parameter whose only own data is an integer default value that
 * starts at zero; validation always succeeds and cloning goes through the copy constructor.
 */
using System;

namespace WindOINV3.CDC
{
    public class BoolCDC : ExtensionBaseCDC, ICloneable
    {
        private int m_iDefaultValue;

        public int DefaultValue
        {
            get { return m_iDefaultValue; }
            set { m_iDefaultValue = value; }
        }

        public BoolCDC()
        {
            this.ExtensionDataType = eExtensionDataType.E_BOOL;
            this.DefaultValue = 0; //Default value is zero
        }

        public BoolCDC(BoolCDC a_Bool)
            : base((ExtensionBaseCDC)a_Bool)
        {
            // When the source is null these copies are skipped, so the fields set here keep their
            // type defaults.
            if (a_Bool != null)
            {
                this.ParameterName = a_Bool.ParameterName;
                this.ExtensionDataType = a_Bool.ExtensionDataType;
                this.DefaultValue = a_Bool.DefaultValue;
            }
        }

        /// <summary>
        /// Performs no check, so any DefaultValue is accepted, not only 0 or 1.
        /// </summary>
        public override eReturnValue ValidateData()
        {
            return eReturnValue.F_SUCCESS;
        }

        #region ICloneable Members

        /// <summary>
        /// Declared new rather than override, so a call made through a base-class reference does
        /// not dispatch to this method.
        /// </summary>
        public virtual new object Clone()
        {
            return new BoolCDC(this);
        }

        #endregion
    }
}

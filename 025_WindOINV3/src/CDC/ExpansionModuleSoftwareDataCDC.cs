/*
 * Holds a version string and a software path for one module group; both default to empty, and the
 * copy constructor copies both.
 */
using System;

namespace WindOINV3.CDC
{
    //used for store the expansion module
    public class ExpansionModuleSoftwareDataCDC
    {
        #region Class Variables
        private string version;
        private string plcSoftwarePath;
        #endregion

        #region Properties
        public string Version 
        {
            get
            {
                return version;
            }
            set
            {
                version = value;
            }
        }
        public string PLCSoftwarePath 
        {
            get
            {
                return plcSoftwarePath;
            }
            set
            {
                plcSoftwarePath = value;
            }
        }
        #endregion        

        #region Constructors

        public ExpansionModuleSoftwareDataCDC()
        {
            version = string.Empty;
            plcSoftwarePath = string.Empty;
        }

        /// <summary>
        /// cdc must not be null; both strings are read directly from its fields.
        /// </summary>
        public ExpansionModuleSoftwareDataCDC(ExpansionModuleSoftwareDataCDC cdc)
        {
            this.version = cdc.version;
            this.plcSoftwarePath = cdc.plcSoftwarePath;
        }

        #endregion       
    }
}

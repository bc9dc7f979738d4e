using WindOINV3.CDC;

namespace WindOINV3.Common.Collections
{
    /// <summary>
    /// This object is define class for PLC code to store in "PLC Code Table"
    /// </summary>
    public class PLCCodeCDC
    {
        /// <summary>
        /// This attribute is a PLC code number
        /// </summary>
        private int plcCode;
        /// <summary>
        /// Main code shared by a module family, for example 129 for FC6A-T16P1 and FC6A-R161.
        /// </summary>
        public int PLCCode
        {
            get { return plcCode; }
            set { plcCode = value; }
        }

        /// <summary>
        /// This attribute is a PLC sub code number
        /// </summary>
        private int plcSubCode;
        /// <summary>
        /// Only tells modules apart together with PLCCode; a sub code on its own repeats across
        /// families.
        /// </summary>
        public int PLCSubCode
        {
            get { return plcSubCode; }
            set { plcSubCode = value; }
        }

        /// <summary>
        /// This attribute is a PLC type code
        /// </summary>
        private PLCTypeCode plcTypeCode;
        /// <summary>
        /// Decides which localized type text GetPLCModuleType returns.
        /// </summary>
        public PLCTypeCode PLCTypeCode
        {
            get { return plcTypeCode; }
            set { plcTypeCode = value; }
        }
    }
}

using System;
using System.Collections.Generic;

namespace TCE.ICore.Data
{
    /// <summary>
    /// The flow computer applications configured for one program file and the registers in use,
    /// keyed by the ID each was given.
    /// </summary>
    [Serializable]
    public class DRAVEVIOInformation
    {
        private Dictionary<int, string> configureApplication = new Dictionary<int, string>();
        private Dictionary<int, UsedInformation> usedInfo = new Dictionary<int, UsedInformation>();

        public DRAVEVIOInformation()
        {
        }

        /// <summary>
        /// Application number to application name.
        /// </summary>
        public DRAVEVIOInformation(Dictionary<int, string> configureApplication)
        {
            if (configureApplication != null)
            {
                this.configureApplication = new Dictionary<int, string>(configureApplication);
            }
        }

        public DRAVEVIOInformation(DRAVEVIOInformation information)
            : this(information.ConfigureApplication)
        {
            usedInfo = new Dictionary<int, UsedInformation>(information.UsedInfo);
            NextAddressID = information.NextAddressID;
        }

        public Dictionary<int, string> ConfigureApplication
        {
            get { return configureApplication; }
            set { configureApplication = value; }
        }

        public Dictionary<int, UsedInformation> UsedInfo
        {
            get { return usedInfo; }
            set { usedInfo = value; }
        }

        /// <summary>
        /// The last ID given to a register; the next one gets the ID after it.
        /// </summary>
        public int NextAddressID { get; set; }

        public int CurrentAddressID
        {
            get { return NextAddressID; }
        }
    }
}

/*
 * Pairs an EnumPLCData kind with an optional list of ushort words. Both are fixed by a constructor
 * and exposed only through read-only properties.
 */
using System.Collections.Generic;
using WindLDR.Globals.Enums;

namespace WindLDR.MonitorSimulationManager
{
    public class PLCDataToWrite
    {
        private List<ushort> plcStatusData = null;
        private EnumPLCData plcStatusDataType;

        public PLCDataToWrite(EnumPLCData plcStatusDataType, List<ushort> plcStatusData)
        {
            this.plcStatusData = plcStatusData;
            this.plcStatusDataType = plcStatusDataType;
        }

        /// <summary>
        /// Leaves the word list null, so readers of PLCStatusDataToWrite must cope with a request
        /// that has a kind but no data.
        /// </summary>
        public PLCDataToWrite(EnumPLCData plcStatusDataType)
        {
            this.plcStatusDataType = plcStatusDataType;
            this.plcStatusData = null;


        }

        public List<ushort> PLCStatusDataToWrite
        {
            get { return plcStatusData; }
        }

        public EnumPLCData PLCStatusDataType
        {
            get { return plcStatusDataType; }

        }
    }
}

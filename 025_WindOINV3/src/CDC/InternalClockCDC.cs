/*
 * Stores clock synchronization settings. These are whether a host name or an IP address is used,
 * the host name and a ulong address, a sync cycle, a power-on flag, a time-zone ID and a daylight
 * flag. The default constructor sets fixed defaults. The copy constructor copies every field, and
 * Clone goes through it.
 */
using System;
using WindOINV3.ConfigurationManager;

namespace WindOINV3.CDC
{
    public class InternalClockCDC : ICloneable
    {
        #region Class Variables
        /// <summary>
        /// The host-name and IP-address choices are two separate bools; nothing in this class keeps
        /// them mutually exclusive.
        /// </summary>
        bool isHostNameChecked;
        string hostName;
        bool isIPAddressChecked;
        ulong ipAddress;
        bool isCycleChecked;
        SNTPCycle cycle;
        bool isPowerOnChecked;
        Int32 timeZoneID;
        bool isDayLightTimeChecked;
        #endregion

        #region Properties
        public bool IsHostNameChecked 
        {
            get
            {
                return isHostNameChecked;
            }
            set
            {
                isHostNameChecked = value;
            }
        }
        public string HostName 
        {
            get
            {
                return hostName;
            }
            set
            {
                hostName = value;
            }
        }
        public bool IsIPAddressChecked 
        {
            get
            {
                return isIPAddressChecked;
            }
            set
            {
                isIPAddressChecked = value;
            }
        }
        public ulong IpAddress 
        {
            get
            {
                return ipAddress;
            }
            set
            {
                ipAddress = value;
            }
        }
        public bool IsCycleChecked 
        {
            get
            {
                return isCycleChecked;
            }
            set
            {
                isCycleChecked = value;
            }
        }
        public SNTPCycle Cycle 
        {
            get
            {
                return cycle;
            }
            set
            {
                cycle = value;
            }
        }
        public bool IsPowerOnChecked 
        {
            get
            {
                return isPowerOnChecked;
            }
            set
            {
                isPowerOnChecked = value;
            }
        }

        public Int32 TimeZoneID
        {
            get
            {
                return timeZoneID;
            }
            set
            {
                timeZoneID = value;
            }
        }

        public bool IsDayLightTimeChecked 
        {
            get
            {
                return isDayLightTimeChecked;
            }
            set
            {
                isDayLightTimeChecked = value;
            }
        }
        #endregion        

        #region Constructors

        public InternalClockCDC()
        {            
            // Host-name option on by default and IP-address option off, with an empty host name,
            // address 0, a 30-day cycle and daylight time off.
            isHostNameChecked = true;
            hostName = string.Empty;
            isIPAddressChecked = false;
            ipAddress = 0;
            isCycleChecked = false;
            cycle = SNTPCycle.Every30Days;
            isPowerOnChecked = false;
            timeZoneID = 45;
            isDayLightTimeChecked = false;
        }

        /// <summary>
        /// cdc must not be null. All fields are value types or strings, so the copy shares nothing
        /// that can change with the source.
        /// </summary>
        public InternalClockCDC(InternalClockCDC cdc)
        {
            this.isHostNameChecked = cdc.isHostNameChecked;
            this.hostName = cdc.hostName;
            this.isIPAddressChecked = cdc.isIPAddressChecked;
            this.ipAddress = cdc.ipAddress;
            this.isCycleChecked = cdc.isCycleChecked;
            this.cycle = cdc.cycle;
            this.isPowerOnChecked = cdc.isPowerOnChecked;
            this.timeZoneID = cdc.timeZoneID;
            this.isDayLightTimeChecked = cdc.isDayLightTimeChecked;
        }

        #endregion

        #region ICloneable Members

        /// <summary>
        /// Returns a new object built by the copy constructor above.
        /// </summary>
        public object Clone()
        {
            return new InternalClockCDC(this);
        }

        #endregion
    }

}

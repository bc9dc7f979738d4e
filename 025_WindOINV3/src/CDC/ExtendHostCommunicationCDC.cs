using System;
using System.Collections.Generic;
using WindOINV3.ConfigurationManager;
using GartaVan.NV4Device;
using WindOINV3.Global;

namespace WindOINV3.CDC
{
    /// <summary>
    /// Extended Host Communication class, which stores the Extended Host Communication details
    /// </summary>
    public class ExtendHostCommunicationCDC : ICloneable
    {

        #region Private Variables
        /// <summary>
        /// Stores the value of Protocol name in string format
        /// </summary>
        private string m_strProtocolName;

        /// <summary>
        /// Stores the value of Device Address arrary list (port and operation type)
        /// </summary>
        private List<string> m_ArrDeviceAddress = null;

        /// <summary>
        /// Stores the value of Protocol name in enum format
        /// </summary>
        private eProtocolName m_eProtocolName;

        /// <summary>
        /// Store monitor of all station number checkbox.
        /// </summary>
        private eCheckState m_eMonitorOfAllStationNo = eCheckState.E_CHECKED;

        /// <summary>
        /// Stroes the status of monitor of each station number checkbox.
        /// </summary>
        private eCheckState m_eMonitorOfEachStationNo;

        /// <summary>
        /// Stores the status of Keep Running When Skipping Station No checkbox.
        /// </summary>
        private eCheckState m_eKeepRunningWithSkipingStationNo;

        /// <summary>
        /// stores the monitor of all station number device address.
        /// </summary>
        private string monitorOfAllStationNo;

        /// <summary>
        /// stores the monitor of each station number device address.
        /// </summary>
        private string monitorOfEachStationNo;

        /// <summary>
        /// Stores the Host Comm Type value of host devive communication
        /// </summary>
        private int m_iHostCommType;

        /// <summary>
        /// Stores the Manufacture value of host devive communication
        /// </summary>
        private byte m_byManufacture;

        /// <summary>
        /// Stores the Protocol value of host devive communication
        /// </summary>
        private byte m_byProtocol2;

        #endregion

        #region Public Properties
        /// <summary>
        /// Gets or Serts the value of Protocol name in string format.
        /// </summary>
        public string ProtocolName
        {
            get { return m_strProtocolName; }
            set { m_strProtocolName = value; }
        }

        /// <summary>
        /// Gets or Sets the Arrary List of Device Addrees
        /// </summary>
        public List<string> ArrDeviceAddress
        {
            get { return m_ArrDeviceAddress; }
            set { m_ArrDeviceAddress = value; }
        }

        /// <summary>
        /// Gets or Sets the value of Protocol Name in enum Format
        /// </summary>
        public eProtocolName ProtocolNameEnum
        {
            get { return m_eProtocolName; }
            set { m_eProtocolName = value; }
        }

        /// <summary>
        /// Gets or sets the status of monitor of all station no check box.
        /// </summary>
        public eCheckState MonitorOfAllStationNoCheckState
        {
            get { return m_eMonitorOfAllStationNo; }
            set { m_eMonitorOfAllStationNo = value; }
        }

        /// <summary>
        /// Gets or sets the status of monitor of each station check box.
        /// </summary>
        public eCheckState MonitorOfEachStationNoCheckState
        {
            get { return m_eMonitorOfEachStationNo; }
            set { m_eMonitorOfEachStationNo = value; }
        }

        /// <summary>
        /// Gets or sets the status of keep running when skipping station no check box.
        /// </summary>
        public eCheckState KeepRunningWithSkipingStationNoCheckState
        {
            get { return m_eKeepRunningWithSkipingStationNo; }
            set { m_eKeepRunningWithSkipingStationNo = value; }
        }

        /// <summary>
        /// Gets or sets the monitor of all station number device address.
        /// </summary>
        [WNVDeviceAttribute("Support Device")]
        public string MonitorOfAllStationNo
        {
            get { return monitorOfAllStationNo; }
            set { monitorOfAllStationNo = value; }
        }

        /// <summary>
        /// Gets or sets the monitor of each station number device address.
        /// </summary>
        [WNVDeviceAttribute("Support Device")]
        public string MonitorOfEachStationNo
        {
            get { return monitorOfEachStationNo; }
            set { monitorOfEachStationNo = value; }
        }

        /// <summary>
        /// Gets or Sets the HostCommType value of host devive communication
        /// </summary>
        public int HostCommType
        {
            get { return m_iHostCommType; }
            set { m_iHostCommType = value; }
        }

        /// <summary>
        /// Gets or Sets the Manufacture value of host devive communication
        /// </summary>
        public byte Manufacture
        {
            get { return m_byManufacture; }
            set { m_byManufacture = value; }
        }

        /// <summary>
        /// Gets or Sets the Protocol value of host devive communication
        /// </summary>
        public byte Protocol2
        {
            get { return m_byProtocol2; }
            set { m_byProtocol2 = value; }
        }

        #endregion

        #region Conctructors
        /// <summary>
        /// Intialise the class object with default values
        /// </summary>
        public ExtendHostCommunicationCDC()
        {
            // The protocol starts as an empty name with E_INVALID_PROTOCOL. The monitor-of-all
            // check box starts checked, and the other two start unchecked.
            this.m_strProtocolName = "";
            this.m_ArrDeviceAddress = new List<string>();
            this.m_eProtocolName = eProtocolName.E_INVALID_PROTOCOL;
            this.m_eMonitorOfAllStationNo = eCheckState.E_CHECKED;
            this.m_eMonitorOfEachStationNo = eCheckState.E_UNCHECKED;
            this.m_eKeepRunningWithSkipingStationNo = eCheckState.E_UNCHECKED;
            this.monitorOfEachStationNo = string.Empty;
            // The setter only stores the value, so this is the same as assigning the field.
            this.MonitorOfAllStationNo = string.Empty;
            m_iHostCommType = 0;
            m_byManufacture = 0;
            m_byProtocol2 = 0;
            this.m_ArrDeviceAddress = new List<string>();
        }

        /// <summary>
        /// Intialise the class object by the passed parameter values
        /// </summary>
        /// <param name="a_ExtendHostCommunicationCDC">object of ExtendHostCommunicationCDC</param>
        public ExtendHostCommunicationCDC(ExtendHostCommunicationCDC a_ExtendHostCommunicationCDC)
        {
            // With a null source no field is assigned. The strings and the address list stay null,
            // and the monitor-of-each and keep-running states take the enum's zero value. The
            // monitor-of-all state still holds E_CHECKED from its field initializer, because
            // initializers run before the constructor body.
            if (a_ExtendHostCommunicationCDC != null)
            {
                this.m_strProtocolName = a_ExtendHostCommunicationCDC.m_strProtocolName;
                this.m_eProtocolName = a_ExtendHostCommunicationCDC.m_eProtocolName;
                this.m_eMonitorOfAllStationNo = a_ExtendHostCommunicationCDC.m_eMonitorOfAllStationNo;
                this.m_eMonitorOfEachStationNo = a_ExtendHostCommunicationCDC.m_eMonitorOfEachStationNo;
                this.m_eKeepRunningWithSkipingStationNo = a_ExtendHostCommunicationCDC.m_eKeepRunningWithSkipingStationNo;
                this.monitorOfEachStationNo = a_ExtendHostCommunicationCDC.monitorOfEachStationNo;
                this.MonitorOfAllStationNo = a_ExtendHostCommunicationCDC.MonitorOfAllStationNo;
                this.m_iHostCommType = a_ExtendHostCommunicationCDC.m_iHostCommType;
                this.m_byManufacture = a_ExtendHostCommunicationCDC.m_byManufacture;
                this.m_byProtocol2 = a_ExtendHostCommunicationCDC.m_byProtocol2;
                // The copy gets its own list. Adding, removing or clearing addresses on one object
                // then leaves the other unchanged.
                if (this.m_ArrDeviceAddress == null)
                {
                    this.m_ArrDeviceAddress = new List<string>();
                }
                else
                {
                    this.m_ArrDeviceAddress.Clear();
                }
                
                // The source list must not be null, because foreach over a null list throws
                // NullReferenceException. The strings are immutable, so copying their references
                // is enough.
                foreach (string str in a_ExtendHostCommunicationCDC.m_ArrDeviceAddress)
                {
                    this.m_ArrDeviceAddress.Add(str);
                }
            }
        }

        /// <summary>
        /// Copies the current object values and returns the copied object to the called function
        /// </summary>
        /// <returns>copied object</returns>
        public virtual object Clone()
        {
            // The clone has its own address list, so later edits to either list stay separate.
            return new ExtendHostCommunicationCDC(this);
        }

        /// <summary>
        /// Removes the monitor device addresses that are no longer valid.
        /// </summary>
        /// <param name="validateInfo">device validation information</param>
        public void ValidateDeviceAddress(ValidateDeviceInformation validateInfo)
        {
            // Both monitor addresses are checked against the same "WORD_RW" rule. They are passed
            // by ref so the helper can update them in place. The check states and the address list
            // are not touched here.
            WindOINV3.CDC.Helper.CheckAndRemoveDeviceAddress(ref monitorOfAllStationNo, "WORD_RW", validateInfo, true);
            WindOINV3.CDC.Helper.CheckAndRemoveDeviceAddress(ref monitorOfEachStationNo, "WORD_RW", validateInfo, true);
        }
        #endregion
    }
}

/*
 * Collects the text for the EtherNetIP settings section of the print output. It holds an enable
 * flag, strings for the adapter, connection and data-size fields, two lists and one
 * PrintEtherNetIPDataBase object. The constructor sets the flag to false and every string to
 * empty, and it creates the two lists and the object, so a new instance can be filled in without
 * null checks. The properties are plain stores with no validation.
 */
using System;
using System.Collections.Generic;

namespace GartaVan.Print.DataClasses
{
    public class PrintEtherNetIPSettingData
    {
        /// <summary>
        /// enableEIP is the only bool among these fields, and it starts false.
        /// </summary>
        private bool enableEIP;
        private string ethernetIPSettingsLabel;
        /// <summary>
        /// AutoTurnONCheckbox holds a string rather than a bool, so the caller decides what text
        /// stands for its state.
        /// </summary>
        private string autoTurnONCheckbox;

        private string instanceIDLabel;
        private string typeLabel;
        private string nodenameLabel;
        private string iPAddressLabel;
        private string compatibilityCheckLabel;
        private string vendorIDLabel;
        private string deviceTypeLabel;
        private string productCodeLabel;
        private string revisionLabel;

        private string connectionNameLabel;
        private string timeoutLabel;
        private string triggerofsendLabel;
        private string cOSprohibitedtimeLabel;

        private string controlRegisterLabel;
        private string configurationInstanceLabel;
        private string parameterLabel;

        private string iNLabel;
        private string oUTLabel;
        private string rPILabel;

        private string connectiontypeLabel;
        private string connectionPointLabel;

        private string realTimeFormatLabel;

        /// <summary>
        /// The IN, OUT and unit data-size strings are separate fields, and nothing in this class
        /// combines them into one value.
        /// </summary>
        private string datasizeINLabel;
        private string datasizeOUTLabel;
        private string datasizeUnitLabel;

        public bool EnableEIP
        {
            set { enableEIP = value; }
            get { return enableEIP; }
        }
        public string EthernetIPSettingsLabel
        {
            set { ethernetIPSettingsLabel = value; }
            get { return ethernetIPSettingsLabel; }
        }
        public string AutoTurnONCheckbox
        {
            set { autoTurnONCheckbox = value; }
            get { return autoTurnONCheckbox; }
        }
        public string InstanceIDLabel
        {
            set { instanceIDLabel = value; }
            get { return instanceIDLabel; }
        }
        public string TypeLabel
        {
            set { typeLabel = value; }
            get { return typeLabel; }
        }
        public string NodenameLabel
        {
            set { nodenameLabel = value; }
            get { return nodenameLabel; }
        }
        public string IPAddressLabel
        {
            set { iPAddressLabel = value; }
            get { return iPAddressLabel; }
        }
        public string CompatibilityCheckLabel
        {
            set { compatibilityCheckLabel = value; }
            get { return compatibilityCheckLabel; }
        }
        public string VendorIDLabel
        {
            set { vendorIDLabel = value; }
            get { return vendorIDLabel; }
        }
        public string DeviceTypeLabel
        {
            set { deviceTypeLabel = value; }
            get { return deviceTypeLabel; }
        }
        public string ProductCodeLabel
        {
            set { productCodeLabel = value; }
            get { return productCodeLabel; }
        }
        public string RevisionLabel
        {
            set { revisionLabel = value; }
            get { return revisionLabel; }
        }
        public string ConnectionNameLabel
        {
            set { connectionNameLabel = value; }
            get { return connectionNameLabel; }
        }
        public string TimeoutLabel
        {
            set { timeoutLabel = value; }
            get { return timeoutLabel; }
        }
        public string TriggerofsendLabel
        {
            set { triggerofsendLabel = value; }
            get { return triggerofsendLabel; }
        }
        public string COSprohibitedtimeLabel
        {
            set { cOSprohibitedtimeLabel = value; }
            get { return cOSprohibitedtimeLabel; }
        }
        public string ControlRegisterLabel
        {
            set { controlRegisterLabel = value; }
            get { return controlRegisterLabel; }
        }
        public string ConfigurationInstanceLabel
        {
            set { configurationInstanceLabel = value; }
            get { return configurationInstanceLabel; }
        }
        public string ParameterLabel
        {
            set { parameterLabel = value; }
            get { return parameterLabel; }
        }
        public string INLabel
        {
            set { iNLabel = value; }
            get { return iNLabel; }
        }
        public string OUTLabel
        {
            set { oUTLabel = value; }
            get { return oUTLabel; }
        }
        public string RPILabel
        {
            set { rPILabel = value; }
            get { return rPILabel; }
        }
        public string ConnectiontypeLabel
        {
            set { connectiontypeLabel = value; }
            get { return connectiontypeLabel; }
        }
        public string ConnectionPointLabel
        {
            set { connectionPointLabel = value; }
            get { return connectionPointLabel; }
        }
        public string RealTimeFormatLabel
        {
            set { realTimeFormatLabel = value; }
            get { return realTimeFormatLabel; }
        }

        public string DataSizeINLabel
        {
            get { return datasizeINLabel; }
            set { datasizeINLabel = value; }
        }
        public string DataSizeOUTLabel
        {
            get { return datasizeOUTLabel; }
            set { datasizeOUTLabel = value; }
        }
        public string DataSizeUnitLabel
        {
            get { return datasizeUnitLabel; }
            set { datasizeUnitLabel = value; }
        }

        /// <summary>
        /// These three collection properties are auto-properties with public setters, so a caller
        /// can replace any of them, even with null. The instances created by the constructor are
        /// only starting values.
        /// </summary>
        public List<PrintEtherNetIPConnectionPoint> etherNetIPConnectionPointList { get; set; }
        public List<PrintEtherNetIPScan> etherNetIPScanList { get; set; }
        public PrintEtherNetIPDataBase etherNetIPDataBase { get; set; }

        /// <summary>
        /// Assigns the backing fields directly instead of going through the properties, which gives
        /// the same result because the setters are plain stores.
        /// </summary>
        public PrintEtherNetIPSettingData()
        {
            enableEIP = false;
            ethernetIPSettingsLabel = String.Empty;
            autoTurnONCheckbox = String.Empty;
            instanceIDLabel = String.Empty;
            typeLabel = String.Empty;
            nodenameLabel = String.Empty;
            iPAddressLabel = String.Empty;
            compatibilityCheckLabel = String.Empty;
            vendorIDLabel = String.Empty;
            deviceTypeLabel = String.Empty;
            productCodeLabel = String.Empty;
            revisionLabel = String.Empty;
            connectionNameLabel = String.Empty;
            timeoutLabel = String.Empty;
            triggerofsendLabel = String.Empty;
            cOSprohibitedtimeLabel = String.Empty;
            controlRegisterLabel = String.Empty;
            configurationInstanceLabel = String.Empty;
            parameterLabel = String.Empty;
            iNLabel = String.Empty;
            oUTLabel = String.Empty;
            rPILabel = String.Empty;
            connectiontypeLabel = String.Empty;
            connectionPointLabel = String.Empty;
            realTimeFormatLabel = String.Empty;

            datasizeINLabel = String.Empty;
            datasizeOUTLabel = String.Empty;
            datasizeUnitLabel = String.Empty;
            // Creating these objects here means a new instance returns an empty list (Count 0) or
            // a new object from each collection property until a caller replaces it, so items can
            // be added at once.
            etherNetIPDataBase = new PrintEtherNetIPDataBase();
            etherNetIPConnectionPointList = new List<PrintEtherNetIPConnectionPoint>();
            etherNetIPScanList = new List<PrintEtherNetIPScan>();
        }
    }
}

using System;
using System.Collections.Generic;
using GartaVan.BACNet;

namespace GartaVan.Print.DataClasses
{
    /// <summary>
    /// Settings of the network interface collected for a printed report. Every string starts blank,
    /// EnableBacnet starts false, and the point lists start empty, so a report built before any
    /// data is loaded shows blanks rather than failing on null.
    /// </summary>
    public class PrintBACnetIPDataTable
    {
        #region == Fields ==

        /// <summary>
        /// Public constants with fixed sizes. Code outside this class may size or offset its data
        /// by them, so changing either value affects those callers too.
        /// </summary>
        public const int HEADER_RANGE_SIZE = 24;
        public const int BASIC_INFO_RANGE_SIZE = 128;

        /// <summary>
        /// Read from BACNetManager.Instance once, when each table is constructed. Later changes to
        /// the manager's value do not reach an existing table, and the singleton must already be
        /// usable when a table is created.
        /// </summary>
        int m_fileVersion = BACNetManager.Instance.WindLDRv890Version;
        List<byte> binaryData = new List<byte>();

        // Other Setting
        private bool enableBacnet = false;
        private string deviceIDLabel = string.Empty;
        private string portNumberLabel = string.Empty;
        private string bacnetUseEnableDisableBitCheckbox = string.Empty;
        private string bacnetPasswordCheckbox = string.Empty;
        private string unsubscribedCOVFreqLabel = string.Empty;
        private string enableForeignDeviceCheckbox = string.Empty;
        private string bBMDIPAddressLabel = string.Empty;
        private string bBMDPortNumberLabel = string.Empty;
        private string lifetimeLabel = string.Empty;
        private string registrationTriggerDeviceLabel = string.Empty;
        private string objectListLabel = string.Empty;
        private string bacnetPasswordValue = string.Empty;

        // Device Object Properties
        private string deviceObjectLabel = string.Empty;
        private string analogInputObjectLabel = string.Empty;
        private string analogOutputObjectLabel = string.Empty;
        private string analogValueObjectLabel = string.Empty;
        private string binaryInputObjectLabel = string.Empty;
        private string binaryOutputObjectLabel = string.Empty;
        private string binaryValueObjectLabel = string.Empty;

        private string object_Identifier = string.Empty;
        private string object_Name = string.Empty;
        private string object_Type = string.Empty;
        private string system_Status = string.Empty;
        private string vendor_Name = string.Empty;
        private string vendor_Identifier = string.Empty;
        private string model_Name = string.Empty;
        private string firmware_Revision = string.Empty;
        private string application_Software_Version = string.Empty;
        private string location = string.Empty;
        private string description = string.Empty;
        private string protocol_Version = string.Empty;
        private string protocol_Revision = string.Empty;
        private string protocol_Services_Supported = string.Empty;
        private string protocol_Object_Types_Supported = string.Empty;
        private string object_List = string.Empty;
        private string max_APDU_Length_Accepted= string.Empty;
        private string aegmentation_Supported= string.Empty;
        private string local_Time= string.Empty;
        private string local_Date= string.Empty;
        private string aPDU_Timeout= string.Empty;
        private string number_of_APDU_Retries= string.Empty;
        private string device_Address_Binding= string.Empty;
        private string database_Revision= string.Empty;
        private string profile_Name= string.Empty;
        // Fix System_Status for printing
        private string system_Status_Fix = "OPERATIONAL";

        // Common
        private string emptyString = string.Empty;
        private string present_Value = string.Empty; 

        // Analog input object, Analog value object, Analog output object, Device object, Binary input object, Binary value object, Binary output object
        private string device_Type = string.Empty;
        // Analog input object, Analog value object, Analog output object, Device object, Binary input object, Binary value object, Binary output object
        private string status_Flags = string.Empty;
        private string status_Flags_Device = string.Empty;
        // Analog input object, Analog value object, Analog output object, Device object, Binary input object, Binary value object, Binary output object
        private string event_State = string.Empty;
        private string eventStateValue = string.Empty;
        // Analog input object, Analog value object, Analog output object, Device object, Binary input object, Binary value object, Binary output object
        private string reliability = string.Empty;
        private string reliability_Device = string.Empty;
        // Analog input object, Analog value object, Analog output object, Device object, Binary input object, Binary value object, Binary output object
        private string out_Of_Service = string.Empty;
        private string out_Of_Service_Device = string.Empty;

        // 1. Analog input object, Analog value object, Analog output object, Binary input object, Binary value object, Binary output object
        private string units = string.Empty;
        private string presentValueDeviceLabel = string.Empty;

        // 1. Analog input object, Analog value object, Analog output object
        private string conversiontypeLabel = string.Empty;
        private string coefficientLabel = string.Empty;
        private string sendUnsubscribedCOV = string.Empty;
        private string resolution = string.Empty;
        // 2. Analog value object, Analog output object, Binary input object, Binary value object, Binary output object
        private string cOV_Increment = string.Empty;
        // 3. Analog value object
        private string relinquish_Default = string.Empty;
        // 2. Analog output object, Binary output object
        private string priority_Array = string.Empty;
        // 4. Binary input object, Binary value object, Binary output object
        private string polarity = string.Empty;
        private string present_Value_TopDevice= string.Empty;

        // Other Setting
        public bool EnableBacnet { get { return enableBacnet; } set { enableBacnet = value; } }
        /// <summary>
        /// The "Label" and "Checkbox" values are all text. No format or range is checked here, so
        /// they are printed exactly as the caller sets them.
        /// </summary>
        public string DeviceIDLabel { get { return deviceIDLabel; } set { deviceIDLabel = value; } }
        public string PortNumberLabel { get { return portNumberLabel; } set { portNumberLabel = value; } }
        public string BacnetUseEnableDisableBitCheckbox { get { return bacnetUseEnableDisableBitCheckbox; } set { bacnetUseEnableDisableBitCheckbox = value; } }
        public string BacnetPasswordCheckbox { get { return bacnetPasswordCheckbox; } set { bacnetPasswordCheckbox = value; } }
        public string UnsubscribedCOVFreqLabel { get { return unsubscribedCOVFreqLabel; } set { unsubscribedCOVFreqLabel = value; } }
        public string EnableForeignDeviceCheckbox { get { return enableForeignDeviceCheckbox; } set { enableForeignDeviceCheckbox = value; } }
        public string BBMDIPAddressLabel { get { return bBMDIPAddressLabel; } set { bBMDIPAddressLabel = value; } }
        public string BBMDPortNumberLabel { get { return bBMDPortNumberLabel; } set { bBMDPortNumberLabel = value; } }
        public string LifetimeLabel { get { return lifetimeLabel; } set { lifetimeLabel = value; } }
        public string RegistrationTriggerDeviceLabel { get { return registrationTriggerDeviceLabel; } set { registrationTriggerDeviceLabel = value; } }
        public string ObjectListLabel { get { return objectListLabel; } set { objectListLabel = value; } }
        /// <summary>
        /// Held as a plain string like the other settings. It is blank until a caller sets it.
        /// </summary>
        public string BacnetPasswordValue { get { return bacnetPasswordValue; } set { bacnetPasswordValue = value; } }

        // Device Object Properties
        public string DeviceObjectLabel { get { return deviceObjectLabel; } set { deviceObjectLabel = value; } }
        public string AnalogInputObjectLabel { get { return analogInputObjectLabel; } set { analogInputObjectLabel = value; } }
        public string AnalogOutputObjectLabel { get { return analogOutputObjectLabel; } set { analogOutputObjectLabel = value; } }
        public string AnalogValueObjectLabel { get { return analogValueObjectLabel; } set { analogValueObjectLabel = value; } }
        public string BinaryInputObjectLabel { get { return binaryInputObjectLabel; } set { binaryInputObjectLabel = value; } }
        public string BinaryOutputObjectLabel { get { return binaryOutputObjectLabel; } set { binaryOutputObjectLabel = value; } }
        public string BinaryValueObjectLabel { get { return binaryValueObjectLabel; } set { binaryValueObjectLabel = value; } }
 
        /// <summary>
        /// Properties of the device object. Each is text that starts blank and is stored as given.
        /// </summary>
        public string Object_Identifier { get { return object_Identifier; } set { object_Identifier = value; } }
        public string Object_Name { get { return object_Name; } set { object_Name = value; } }
        public string Object_Type { get { return object_Type; } set { object_Type = value; } }
        public string System_Status { get { return system_Status; } set { system_Status = value; } }
        public string Vendor_Name { get { return vendor_Name; } set { vendor_Name = value; } }
        public string Vendor_Identifier { get { return vendor_Identifier; } set { vendor_Identifier = value; } }
        public string Model_Name { get { return model_Name; } set { model_Name = value; } }
        public string Firmware_Revision { get { return firmware_Revision; } set { firmware_Revision = value; } }
        public string Application_Software_Version { get { return application_Software_Version; } set { application_Software_Version = value; } }
        public string Location { get { return location; } set { location = value; } }
        public string Description { get { return description; } set { description = value; } }
        public string Protocol_Version { get { return protocol_Version; } set { protocol_Version = value; } }
        public string Protocol_Revision { get { return protocol_Revision; } set { protocol_Revision = value; } }
        public string Protocol_Services_Supported { get { return protocol_Services_Supported; } set { protocol_Services_Supported = value; } }
        public string Protocol_Object_Types_Supported { get { return protocol_Object_Types_Supported; } set { protocol_Object_Types_Supported = value; } }
        public string Object_List { get { return object_List; } set { object_List = value; } }
        public string Max_APDU_Length_Accepted { get { return max_APDU_Length_Accepted; } set { max_APDU_Length_Accepted = value; } }
        /// <summary>
        /// Backed by the field aegmentation_Supported. A search for the property name will not find
        /// that field.
        /// </summary>
        public string Segmentation_Supported { get { return aegmentation_Supported; } set { aegmentation_Supported = value; } }
        public string Local_Time { get { return local_Time; } set { local_Time = value; } }
        public string Local_Date { get { return local_Date; } set { local_Date = value; } }
        public string APDU_Timeout { get { return aPDU_Timeout; } set { aPDU_Timeout = value; } }
        public string Number_of_APDU_Retries { get { return number_of_APDU_Retries; } set { number_of_APDU_Retries = value; } }
        public string Device_Address_Binding { get { return device_Address_Binding; } set { device_Address_Binding = value; } }
        public string Database_Revision { get { return database_Revision; } set { database_Revision = value; } }
        public string Profile_Name { get { return profile_Name; } set { profile_Name = value; } }
        /// <summary>
        /// Unlike System_Status, this property starts as "OPERATIONAL" rather than blank. It keeps
        /// that value until a caller sets it, whatever System_Status holds.
        /// </summary>
        public string System_Status_Fix { get { return system_Status_Fix; } set { system_Status_Fix = value; } }

        // Common
        public string EmptyString { get { return emptyString; } set { emptyString = value; } }
        public string Present_Value { get { return present_Value; } set { present_Value = value; } }
 
        // Analog input object, Analog value object, Analog output object, Device object, Binary input object, Binary value object, Binary output object
        public string Device_Type { get { return device_Type; } set { device_Type = value; } }
        // Analog input object, Analog value object, Analog output object, Device object, Binary input object, Binary value object, Binary output object
        public string Status_Flags { get { return status_Flags; } set { status_Flags = value; } }
        /// <summary>
        /// The device object keeps its own value, separate from Status_Flags. Setting one never
        /// changes the other.
        /// </summary>
        public string Status_Flags_Device { get { return status_Flags_Device; } set { status_Flags_Device = value; } }
        // Analog input object, Analog value object, Analog output object, Device object, Binary input object, Binary value object, Binary output object
        public string Event_State { get { return event_State; } set { event_State = value; } }
        /// <summary>
        /// Stored separately from Event_State. Neither value is derived from the other, so both
        /// must be filled in.
        /// </summary>
        public string EventStateValue { get { return eventStateValue; } set { eventStateValue = value; } }
        // Analog input object, Analog value object, Analog output object, Device object, Binary input object, Binary value object, Binary output object
        public string Reliability { get { return reliability; } set { reliability = value; } }
        /// <summary>
        /// The device object keeps its own value, separate from Reliability. Setting one never
        /// changes the other.
        /// </summary>
        public string Reliability_Device { get { return reliability_Device; } set { reliability_Device = value; } }
        // Analog input object, Analog value object, Analog output object, Device object, Binary input object, Binary value object, Binary output object
        public string Out_Of_Service { get { return out_Of_Service; } set { out_Of_Service = value; } }
        /// <summary>
        /// The device object keeps its own value, separate from Out_Of_Service. Setting one never
        /// changes the other.
        /// </summary>
        public string Out_Of_Service_Device { get { return out_Of_Service_Device; } set { out_Of_Service_Device = value; } }

        // 1. Analog input object, Analog value object, Analog output object, Binary input object, Binary value object, Binary output object
        public string Units { get { return units; } set { units = value; } }
        public string PresentValueDeviceLabel { get { return presentValueDeviceLabel; } set { presentValueDeviceLabel = value; } }

        // 1. Analog input object, Analog value object, Analog output object
        public string ConversiontypeLabel { get { return conversiontypeLabel; } set { conversiontypeLabel = value; } }
        public string CoefficientLabel { get { return coefficientLabel; } set { coefficientLabel = value; } }
        public string SendUnsubscribedCOV { get { return sendUnsubscribedCOV; } set { sendUnsubscribedCOV = value; } }
        public string Resolution { get { return resolution; } set { resolution = value; } }
        
        // 2. Analog value object, Analog output object, Binary input object, Binary value object, Binary output object
        public string COV_Increment { get { return cOV_Increment; } set { cOV_Increment = value; } }
        
        // 3. Analog value object
        public string Relinquish_Default { get { return relinquish_Default; } set { relinquish_Default = value; } }
      
        // 2. Analog output object, Binary output object
        public string Priority_Array { get { return priority_Array; } set { priority_Array = value; } }
   
        // 4. Binary input object, Binary value object, Binary output object
        public string Polarity { get { return polarity; } set { polarity = value; } }
        /// <summary>
        /// A separate field from Present_Value. Filling one leaves the other blank.
        /// </summary>
        public string Present_Value_TopDevice { get { return present_Value_TopDevice; } set { present_Value_TopDevice = value; } }

        // Other Setting
        PrintBACnetIPBaseData bacnetIPBaseData;
        PrintBACnetIPDeviceData bacnetIPDeviceData;
        /// <summary>
        /// The per-point data for each object type is held in these lists. The single-valued fields
        /// above are not filled from them.
        /// </summary>
        List<PrintBACnetIPAnalogInputData> bacnetIPAnalogInputDataList;
        List<PrintBACnetIPAnalogOutputData> bacnetIPAnalogOutputDataList;
        List<PrintBACnetIPAnalogValueData> bacnetIPAnalogValueDataList;
        List<PrintBACnetIPBinaryInputData> bacnetIPBinaryInputDataList;
        List<PrintBACnetIPBinaryOutputData> bacnetIPBinaryOutputDataList;
        List<PrintBACnetIPBinaryValueData> bacnetIPBinaryValueDataList;

        /// <summary>
        /// These setters accept null. A caller that replaces an object or list with null undoes the
        /// non-null state the constructor sets up, and readers must then check for null.
        /// </summary>
        public PrintBACnetIPBaseData IPBaseDataOfBACnet { get { return bacnetIPBaseData; } set { bacnetIPBaseData = value; } }
        public PrintBACnetIPDeviceData BacnetIPDeviceData { get { return bacnetIPDeviceData; } set { bacnetIPDeviceData = value; } }
        /// <summary>
        /// Each point type has its own list, and the constructor creates every one of them empty.
        /// An empty list means no points of that type. A list is never null unless a setter has set
        /// it to null.
        /// </summary>
        public List<PrintBACnetIPAnalogInputData> BACnetIPAnalogInputDataList { get { return bacnetIPAnalogInputDataList; } set { bacnetIPAnalogInputDataList = value; } }
        public List<PrintBACnetIPAnalogOutputData> BACnetIPAnalogOutputDataList { get { return bacnetIPAnalogOutputDataList; } set { bacnetIPAnalogOutputDataList = value; } }
        public List<PrintBACnetIPAnalogValueData> BACnetIPAnalogValueDataList { get { return bacnetIPAnalogValueDataList; } set { bacnetIPAnalogValueDataList = value; } }
        public List<PrintBACnetIPBinaryInputData> BACnetIPBinaryInputDataList { get { return bacnetIPBinaryInputDataList; } set { bacnetIPBinaryInputDataList = value; } }
        public List<PrintBACnetIPBinaryOutputData> BACnetIPBinaryOutputDataList { get { return bacnetIPBinaryOutputDataList; } set { bacnetIPBinaryOutputDataList = value; } }
        public List<PrintBACnetIPBinaryValueData> BACnetIPBinaryValueDataList { get { return bacnetIPBinaryValueDataList; } set { bacnetIPBinaryValueDataList = value; } }

        #endregion

        /// <summary>
        /// Every assignment here repeats the matching field initializer. Changing a default means
        /// changing it in both places, or the two will disagree.
        /// </summary>
        public PrintBACnetIPDataTable()
        {
            // Other Setting
            this.enableBacnet = false;
            this.deviceIDLabel = string.Empty;
            this.portNumberLabel = string.Empty;
            this.bacnetUseEnableDisableBitCheckbox = string.Empty;
            this.bacnetPasswordCheckbox = string.Empty;
            this.unsubscribedCOVFreqLabel = string.Empty;
            this.enableForeignDeviceCheckbox = string.Empty;
            this.bBMDIPAddressLabel = string.Empty;
            this.bBMDPortNumberLabel = string.Empty;
            this.lifetimeLabel = string.Empty;
            this.registrationTriggerDeviceLabel = string.Empty;
            this.objectListLabel = string.Empty;
            this.bacnetPasswordValue = string.Empty;

            // Device Object Properties
            this.deviceObjectLabel = string.Empty;
            this.analogInputObjectLabel = string.Empty;
            this.analogOutputObjectLabel = string.Empty;
            this.analogValueObjectLabel = string.Empty;
            this.binaryInputObjectLabel = string.Empty;
            this.binaryOutputObjectLabel = string.Empty;
            this.binaryValueObjectLabel = string.Empty;

            this.object_Identifier = string.Empty;
            this.object_Name = string.Empty;
            this.object_Type = string.Empty;
            this.system_Status = string.Empty;
            this.vendor_Name = string.Empty;
            this.vendor_Identifier = string.Empty;
            this.model_Name = string.Empty;
            this.firmware_Revision = string.Empty;
            this.application_Software_Version = string.Empty;
            this.location = string.Empty;
            this.description = string.Empty;
            this.protocol_Version = string.Empty;
            this.protocol_Revision = string.Empty;
            this.protocol_Services_Supported = string.Empty;
            this.protocol_Object_Types_Supported = string.Empty;
            this.object_List = string.Empty;
            this.max_APDU_Length_Accepted = string.Empty;
            this.aegmentation_Supported = string.Empty;
            this.local_Time = string.Empty;
            this.local_Date = string.Empty;
            this.aPDU_Timeout = string.Empty;
            this.number_of_APDU_Retries = string.Empty;
            this.device_Address_Binding = string.Empty;
            this.database_Revision = string.Empty;
            this.profile_Name = string.Empty;
            // Fix System Status for printing
            this.system_Status_Fix = "OPERATIONAL";

            // Common
            this.emptyString = string.Empty;
            this.present_Value = string.Empty;

            // Analog input object, Analog value object, Analog output object, Device object, Binary input object, Binary value object, Binary output object
            this.device_Type = string.Empty;
            // Analog input object, Analog value object, Analog output object, Device object, Binary input object, Binary value object, Binary output object
            this.status_Flags = string.Empty;
            this.status_Flags_Device = string.Empty;
            // Analog input object, Analog value object, Analog output object, Device object, Binary input object, Binary value object, Binary output object
            this.event_State = string.Empty;
            this.eventStateValue = string.Empty;
            // Analog input object, Analog value object, Analog output object, Device object, Binary input object, Binary value object, Binary output object
            this.reliability = string.Empty;
            this.reliability_Device = string.Empty;
            // Analog input object, Analog value object, Analog output object, Device object, Binary input object, Binary value object, Binary output object
            this.out_Of_Service = string.Empty;
            this.out_Of_Service_Device = string.Empty;

            // 1. Analog input object, Analog value object, Analog output object, Binary input object, Binary value object, Binary output object
            this.units = string.Empty;
            this.presentValueDeviceLabel = string.Empty;

            // 1. Analog input object, Analog value object, Analog output object
            this.conversiontypeLabel = string.Empty;
            this.coefficientLabel = string.Empty;
            this.sendUnsubscribedCOV = string.Empty;
            this.resolution = string.Empty;
            // 2. Analog value object, Analog output object, Binary input object, Binary value object, Binary output object
            this.cOV_Increment = string.Empty;
            // 3. Analog value object
            this.relinquish_Default = string.Empty;
            // 2. Analog output object, Binary output object
            this.priority_Array = string.Empty;
            // 4. Binary input object, Binary value object, Binary output object
            this.polarity = string.Empty;
            this.present_Value_TopDevice = string.Empty;

            // Other Setting
            bacnetIPBaseData = new PrintBACnetIPBaseData();
            bacnetIPDeviceData = new PrintBACnetIPDeviceData();
            bacnetIPAnalogInputDataList = new List<PrintBACnetIPAnalogInputData>();
            bacnetIPAnalogOutputDataList = new List<PrintBACnetIPAnalogOutputData>();
            bacnetIPAnalogValueDataList = new List<PrintBACnetIPAnalogValueData>();
            bacnetIPBinaryInputDataList = new List<PrintBACnetIPBinaryInputData>();
            bacnetIPBinaryOutputDataList = new List<PrintBACnetIPBinaryOutputData>();
            bacnetIPBinaryValueDataList = new List<PrintBACnetIPBinaryValueData>();

            // The device ID is set to 0 and the names are blanked on the freshly created objects.
            // A new table therefore starts from these values whatever defaults those classes
            // declare themselves.
            bacnetIPBaseData.DeviceIDValue = 0;
            // This blanks the names held on the nested device object. The Model_Name and
            // Object_Name fields of this table are separate and are not linked to them.
            bacnetIPDeviceData.Model_Name = string.Empty;
            bacnetIPDeviceData.Object_Name = string.Empty;
        }
    }
}

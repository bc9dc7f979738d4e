/*
 * Builds print-ready view objects for three network protocol settings: BACnet/IP, EtherNet/IP and
 * MQTT. Each public Get method first maps a settings table onto a print data class through
 * AutoMapperManager, sets an enable flag from the caller, and then fills captions through the
 * localization delegates. It also rewrites device or allocation references into tag names through
 * the protocol's own manager singleton. For EtherNet/IP and MQTT, all further work depends on that
 * flag; for BACnet/IP, the object lists are formatted either way. Private helpers walk the object,
 * connection and payload lists and replace raw codes, flags and numbers with display strings in
 * place. The host must assign the delegate fields on the singleton before any call, because nearly
 * every path invokes them without a null check.
 */
using System;
using System.Collections.Generic;
using GartaVan.AutoMapperHelpCommon;
using GartaVan.BACNet;
using GartaVan.BACNet.DataClasses;
using GartaVan.Constants;
using GartaVan.EIP;
using GartaVan.EIP.DataClasses;
using GartaVan.Functions;
using GartaVan.MQTT;
using GartaVan.MQTT.DataClasses;
using GartaVan.Print.DataClasses;

namespace GartaVan.Print
{
    /// <summary>
    /// Single shared formatter. Every localized string comes from the delegate fields below, so one
    /// assignment of those delegates serves every caller. The static helpers near the end reach the
    /// same object through the private instance field.
    /// </summary>
    public class PrintCommonManager
    {
        #region **** Singleton Structure ****
        /// <summary>
        /// Holds the object that Instance creates. PayloadFromat and MetricFormat read this field
        /// directly rather than through Instance. Instance must therefore have been accessed at
        /// least once, with FuncGetMLString assigned, before either of them runs; otherwise the
        /// call throws a NullReferenceException.
        /// </summary>
        private static PrintCommonManager instance;

        public static PrintCommonManager Instance
        {
            get
            {
                // The first access creates the object, and every later access returns that same
                // object. This is why delegates assigned once during start-up remain in effect for
                // all the print paths.
                if (instance == null)
                {
                    instance = new PrintCommonManager();
                }
                return instance;
            }
        }
        #endregion

        #region **** Delegate ****
        /// <summary>
        /// (isChecked, MLID) => return output string
        /// </summary>
        public Func<bool, string, string> FuncGetOutputCheckboxString;

        /// <summary>
        /// (isChecked, MLID) => return output string
        /// </summary>
        public Func<bool, string, string> FuncGetOutputRadioString;

        /// <summary>
        /// (MLID) => return string
        /// </summary>
        public Func<string, string> FuncGetMLString;

        /// <summary>
        /// (MLID, default string) => return string
        /// </summary>
        public Func<string, string, string> FuncGetMLStringWithDefault;

        /// <summary>
        /// FuncPayloadDataType
        /// </summary>
        public Func<MQTTPayloadItem.PayloadDataType, string> FuncPayloadDataType;
        #endregion

        #region **** Method ****
        /// <summary>
        /// GetPrintBACnetIPDataTable
        /// </summary>
        /// <param name="printBACnetIPDataTable"></param>
        /// <param name="bACnetIPTable"></param>
        /// <param name="IsUseBACnet"></param>
        public void GetPrintBACnetIPDataTable(out PrintBACnetIPDataTable printBACnetIPDataTable, BACnetIPDataTable bACnetIPTable, bool IsUseBACnet)
        {
            #region **** Mapping ****
            // Creates the out value first. Every later step in this method, including the seven
            // object formatters at the end, reads and edits the mapped print object, not the
            // bACnetIPTable argument.
            printBACnetIPDataTable = AutoMapperManager.Mapping<BACNet.DataClasses.BACnetIPDataTable, PrintBACnetIPDataTable>(bACnetIPTable);

            // The caller's flag, not any field in the table, decides whether the caption and
            // register-conversion block below runs.
            printBACnetIPDataTable.EnableBacnet = IsUseBACnet;

            // When the flag is false, no captions are filled and no settings registers are
            // converted here. The object formatters after this block still run regardless.
            if (printBACnetIPDataTable.EnableBacnet)
            {
                printBACnetIPDataTable.DeviceIDLabel = FuncGetMLString("BACNET_DEVICE_ID_0");
                printBACnetIPDataTable.PortNumberLabel = FuncGetMLString("BACNET_PORT_NUMBER_0");

                // The checkbox delegate turns a flag and a message ID into one display string, so
                // the printout shows both the caption and whether the BACnet function start flag
                // is set.
                printBACnetIPDataTable.BacnetUseEnableDisableBitCheckbox = FuncGetOutputCheckboxString(printBACnetIPDataTable.IPBaseDataOfBACnet.UseBACnetFunctionStartFlag, "BACNET_USE_ENABLE_DISABLE_BIT_1");
                printBACnetIPDataTable.BacnetPasswordCheckbox = FuncGetOutputCheckboxString(printBACnetIPDataTable.IPBaseDataOfBACnet.UsePassword, "BACNET_PASSWORD_0");
                printBACnetIPDataTable.UnsubscribedCOVFreqLabel = FuncGetMLString("BACNET_Unsubscribed_COV_FREQ_0");

                printBACnetIPDataTable.EnableForeignDeviceCheckbox = FuncGetOutputCheckboxString(printBACnetIPDataTable.IPBaseDataOfBACnet.EnableForeignDevice, "BACNET_ENABLE_FOREIGN_DEVICE_0");
                printBACnetIPDataTable.BBMDIPAddressLabel = FuncGetMLString("BACNET_BBMD_IP_ADDRESS_0");
                printBACnetIPDataTable.BBMDPortNumberLabel = FuncGetMLString("BACNET_BBMD_PORT_NUMBER_0");
                printBACnetIPDataTable.LifetimeLabel = FuncGetMLString("BACNET_LIFETIME_FD_0");
                printBACnetIPDataTable.RegistrationTriggerDeviceLabel = FuncGetMLString("BACNET_REGISTRATION_TRIGGER_0");
                printBACnetIPDataTable.ObjectListLabel = FuncGetMLString("BACNET_OBJECT_LIST_0");

                // Only a DeviceIDType of 1 sends DeviceIDDataRegister through ConvertTagName, with
                // a null first argument. For any other type, the mapped value prints unchanged.
                // The port number, unsubscribed COV and BBMD fields below follow the same
                // type-equals-1 rule.
                if (printBACnetIPDataTable.IPBaseDataOfBACnet.DeviceIDType == 1)
                {
                    printBACnetIPDataTable.IPBaseDataOfBACnet.DeviceIDDataRegister = BACNetManager.Instance.ConvertTagName(null, printBACnetIPDataTable.IPBaseDataOfBACnet.DeviceIDDataRegister);
                }

                if (printBACnetIPDataTable.IPBaseDataOfBACnet.PortNoType == 1)
                {
                    printBACnetIPDataTable.IPBaseDataOfBACnet.PortNoDataRegister = BACNetManager.Instance.ConvertTagName(null, printBACnetIPDataTable.IPBaseDataOfBACnet.PortNoDataRegister);
                }

                // The password value depends on UsePassword. With UsePassword off, an empty string
                // prints, whatever Password holds.
                if(printBACnetIPDataTable.IPBaseDataOfBACnet.UsePassword)
                {
                    // NUL characters are removed before counting, so the number of asterisks
                    // matches the remaining characters only. For example, "abcd" followed by two
                    // NULs prints as four asterisks. Password must be non-null whenever
                    // UsePassword is true, or Replace throws.
                    printBACnetIPDataTable.BacnetPasswordValue = new string('*', printBACnetIPDataTable.IPBaseDataOfBACnet.Password.Replace("\0", string.Empty).Length);
                }
                else
                {
                    printBACnetIPDataTable.BacnetPasswordValue = string.Empty;
                }

                if (printBACnetIPDataTable.IPBaseDataOfBACnet.UnsubscribedCOVFreqType == 1)
                {
                    printBACnetIPDataTable.IPBaseDataOfBACnet.UnsubscribedCOVFreqDevice = BACNetManager.Instance.ConvertTagName(null, printBACnetIPDataTable.IPBaseDataOfBACnet.UnsubscribedCOVFreqDevice);
                }

                // The BBMD address, the BBMD port and the registration trigger are converted only
                // when foreign-device registration is enabled. Within that branch,
                // RegTriggerDevice is converted with no type check, unlike the two BBMD fields.
                if (printBACnetIPDataTable.IPBaseDataOfBACnet.EnableForeignDevice)
                {
                    if (printBACnetIPDataTable.IPBaseDataOfBACnet.BBMDIPAddressData.Type == 1)
                    {
                        printBACnetIPDataTable.IPBaseDataOfBACnet.BBMDIPAddressData.Device = BACNetManager.Instance.ConvertTagName(null, printBACnetIPDataTable.IPBaseDataOfBACnet.BBMDIPAddressData.Device);
                    }

                    if (printBACnetIPDataTable.IPBaseDataOfBACnet.BBMDPortNoType == 1)
                    {
                        printBACnetIPDataTable.IPBaseDataOfBACnet.BBMDPortNoDevice = BACNetManager.Instance.ConvertTagName(null, printBACnetIPDataTable.IPBaseDataOfBACnet.BBMDPortNoDevice);
                    }

                    printBACnetIPDataTable.IPBaseDataOfBACnet.RegTriggerDevice = BACNetManager.Instance.ConvertTagName(null, printBACnetIPDataTable.IPBaseDataOfBACnet.RegTriggerDevice);
                }
            }
            #endregion

            // These seven calls run whether or not BACnet is enabled. Each sets fixed captions for
            // one object type and rewrites that type's rows in place, in the same order as the
            // sections appear.
            GetBacnetIPDeviceObject(printBACnetIPDataTable);

            GetBacnetIPAnalogInputObject(printBACnetIPDataTable);

            GetBacnetIPAnalogOutputObject(printBACnetIPDataTable);

            GetBacnetIPAnalogValueObject(printBACnetIPDataTable);

            GetBacnetIPBinaryInputObject(printBACnetIPDataTable);

            GetBacnetIPBinaryOutputObject(printBACnetIPDataTable);

            GetBacnetIPBinaryValueObject(printBACnetIPDataTable);
        }

        /// <summary>
        /// Fills the device-object property captions with fixed English names, not localized ones.
        /// The property names are written exactly as the caption text, so the printout shows them
        /// in identifier form, with underscores.
        /// </summary>
        private void GetBacnetIPDeviceObject(PrintBACnetIPDataTable printBACnetIPData)
        {
            printBACnetIPData.DeviceObjectLabel = "Device Object";
            printBACnetIPData.Object_Identifier = "Object_Identifier";
            printBACnetIPData.Object_Name = "Object_Name";
            printBACnetIPData.Object_Type = "Object_Type";
            printBACnetIPData.System_Status = "System_Status";
            printBACnetIPData.Vendor_Name = "Vendor_Name";
            printBACnetIPData.Vendor_Identifier = "Vendor_Identifier";
            printBACnetIPData.Model_Name = "Model_Name";
            printBACnetIPData.Firmware_Revision = "Firmware_Revision";
            printBACnetIPData.Application_Software_Version = "Application_Software_Version";
            printBACnetIPData.Location = "Location";
            printBACnetIPData.Description = "Description";
            printBACnetIPData.Protocol_Version = "Protocol_Version";
            printBACnetIPData.Protocol_Revision = "Protocol_Revision";
            printBACnetIPData.Protocol_Services_Supported = "Protocol_Services_Supported";
            printBACnetIPData.Protocol_Object_Types_Supported = "Protocol_Object_Types_Supported";
            printBACnetIPData.Object_List = "Object_List";
            printBACnetIPData.Max_APDU_Length_Accepted = "Max_APDU_Length_Accepted";
            printBACnetIPData.Segmentation_Supported = "Segmentation_Supported";
            printBACnetIPData.Local_Time = "Local_Time";
            printBACnetIPData.Local_Date = "Local_Date";
            printBACnetIPData.APDU_Timeout = "APDU_Timeout";
            printBACnetIPData.Number_of_APDU_Retries = "Number_of_APDU_Retries";
            printBACnetIPData.Device_Address_Binding = "Device_Address_Binding";
            printBACnetIPData.Database_Revision = "Database_Revision";
            printBACnetIPData.Profile_Name = "Profile_Name";

            // Repeats the main method's DeviceIDType test for the device object's own
            // Object_Identifier. When the type is 1, the settings block and the device object
            // section both show the tag-name form.
            if(printBACnetIPData.IPBaseDataOfBACnet.DeviceIDType == 1)
            {
                printBACnetIPData.BacnetIPDeviceData.Object_Identifier = BACNetManager.Instance.ConvertTagName(null, printBACnetIPData.BacnetIPDeviceData.Object_Identifier);
            }
        }

        private void GetBacnetIPAnalogInputObject(PrintBACnetIPDataTable printBACnetIPData)
        {
            printBACnetIPData.AnalogInputObjectLabel = "Analog Input Object";
            printBACnetIPData.Present_Value = "Present_Value";
            printBACnetIPData.Device_Type = "Device_Type";
            printBACnetIPData.Status_Flags = "Status_Flags";
            printBACnetIPData.Status_Flags_Device = "Status_Flags(Device)";
            printBACnetIPData.Event_State = "Event_State";
            // Event state always prints as Normal; no field of the table or of any row feeds this
            // value.
            printBACnetIPData.EventStateValue = "Normal";
            printBACnetIPData.Reliability = "Reliability";
            printBACnetIPData.Reliability_Device = "Reliability(Device)";
            printBACnetIPData.Out_Of_Service = "Out_Of_Service";
            printBACnetIPData.Out_Of_Service_Device = "Out_Of_Service(Device)";
            printBACnetIPData.Units = "Units";
            printBACnetIPData.Resolution = "Resolution";
            printBACnetIPData.COV_Increment = "COV_Increment";

            #region **** DataItems ****
            // These four captions are the only localized ones in the analog input section. The
            // captions above them are fixed English text.
            printBACnetIPData.PresentValueDeviceLabel = FuncGetMLString("BACNET_DEVICE_FOR_PRESENT_VALUE_1");
            printBACnetIPData.ConversiontypeLabel = FuncGetMLString("BACNET_CONVERSION_TYPE_1");
            printBACnetIPData.CoefficientLabel = FuncGetMLString("BACNET_COEFFICIENT_1");
            printBACnetIPData.SendUnsubscribedCOV = FuncGetMLString("BACNET_ENABLE_DISALBE_Unsubscribed_COV_0");
            #endregion

            // Each analog input row is rewritten in place. Four device references become tag
            // names, and the out-of-service flag becomes upper-case text (TRUE or FALSE for a
            // bool). The numeric codes for conversion type, coefficient use, reliability, units
            // and unsubscribed COV become display names.
            foreach (PrintBACnetIPAnalogInputData item in printBACnetIPData.BACnetIPAnalogInputDataList)
            {
                item.Present_Value_Device = BACNetManager.Instance.ConvertTagName(null, item.Present_Value_Device);
                item.Status_Flags_Device = BACNetManager.Instance.ConvertTagName(null, item.Status_Flags_Device);
                item.Reliability_Device = BACNetManager.Instance.ConvertTagName(null, item.Reliability_Device);
                item.Out_Of_Service_String = item.Out_Of_Service.ToString().ToUpper();
                item.Out_Of_Service_Device = BACNetManager.Instance.ConvertTagName(null, item.Out_Of_Service_Device);
                // Conversion-type codes 1 to 4 become localized type names; any other code,
                // including 0, prints as no conversion.
                item.PrintConvType = GetConversiontype(item.Present_Value_Device_ConvType);
                // Shows either the localized disabled text or the coefficient itself, so a
                // disabled coefficient never shows a stale number.
                item.UseCoefficientValue = GetUseCoefficientValue(item.UseCoefficient, item.Coefficient_Value);
                item.ReliabilityName = BACnet_ReliabilityInfo.GetReliabilityName(item.Reliability);
                item.UnitsName = BACnet_UnitInfo.GetUnitsName(item.Units);
                // Codes 0 and 1 give fixed disable or enable texts. Any other code shows the
                // converted Unsubscribed_COV_Device tag instead.
                item.UnsubscribedCOVValue = GetUnsubscribedCOVValue(item.Unsubscribed_COV, item.Unsubscribed_COV_Device);
            }
        }
        /// <summary>
        /// Analog output rows get the same per-row treatment as analog inputs. Only the section
        /// caption and the relinquish-default and priority-array captions are added.
        /// </summary>
        private void GetBacnetIPAnalogOutputObject(PrintBACnetIPDataTable printBACnetIPDataTable)
        {
            printBACnetIPDataTable.AnalogOutputObjectLabel = "Analog Output Object";
            printBACnetIPDataTable.Relinquish_Default = "Relinquish_Default";
            printBACnetIPDataTable.Priority_Array = "Priority_Array";

            foreach (PrintBACnetIPAnalogOutputData item in printBACnetIPDataTable.BACnetIPAnalogOutputDataList)
            {
                item.Present_Value_Device = BACNetManager.Instance.ConvertTagName(null, item.Present_Value_Device);
                item.Status_Flags_Device = BACNetManager.Instance.ConvertTagName(null, item.Status_Flags_Device);
                item.Reliability_Device = BACNetManager.Instance.ConvertTagName(null, item.Reliability_Device);
                item.Out_Of_Service_String = item.Out_Of_Service.ToString().ToUpper();
                item.Out_Of_Service_Device = BACNetManager.Instance.ConvertTagName(null, item.Out_Of_Service_Device);
                item.PrintConvType = GetConversiontype(item.Present_Value_Device_ConvType);
                item.UseCoefficientValue = GetUseCoefficientValue(item.UseCoefficient, item.Coefficient_Value);
                item.ReliabilityName = BACnet_ReliabilityInfo.GetReliabilityName(item.Reliability);
                item.UnitsName = BACnet_UnitInfo.GetUnitsName(item.Units);
                item.UnsubscribedCOVValue = GetUnsubscribedCOVValue(item.Unsubscribed_COV, item.Unsubscribed_COV_Device);
            }
        }
        private void GetBacnetIPAnalogValueObject(PrintBACnetIPDataTable printBACnetIPDataTable)
        {
            printBACnetIPDataTable.AnalogValueObjectLabel = "Analog Value Object";
            // The top-device caption is set once on the table and applies to every analog value
            // row. Each row carries its own converted Present_Value_TopDevice.
            printBACnetIPDataTable.Present_Value_TopDevice = FuncGetMLString("BACNET_TOP_DEVICE_FOR_PRIORITY_AND_TRIGGER_1");

            foreach (PrintBACnetIPAnalogValueData item in printBACnetIPDataTable.BACnetIPAnalogValueDataList)
            {
                item.Present_Value_Device = BACNetManager.Instance.ConvertTagName(null, item.Present_Value_Device);
                // Analog value rows differ from analog inputs in one way: the top device used for
                // priority and trigger is also converted to a tag name.
                item.Present_Value_TopDevice = BACNetManager.Instance.ConvertTagName(null, item.Present_Value_TopDevice);
                item.Status_Flags_Device = BACNetManager.Instance.ConvertTagName(null, item.Status_Flags_Device);
                item.Reliability_Device = BACNetManager.Instance.ConvertTagName(null, item.Reliability_Device);
                item.Out_Of_Service_String = item.Out_Of_Service.ToString().ToUpper();
                item.Out_Of_Service_Device = BACNetManager.Instance.ConvertTagName(null, item.Out_Of_Service_Device);
                item.PrintConvType = GetConversiontype(item.Present_Value_Device_ConvType);
                item.UseCoefficientValue = GetUseCoefficientValue(item.UseCoefficient, item.Coefficient_Value);
                item.ReliabilityName = BACnet_ReliabilityInfo.GetReliabilityName(item.Reliability);
                item.UnitsName = BACnet_UnitInfo.GetUnitsName(item.Units);
                item.UnsubscribedCOVValue = GetUnsubscribedCOVValue(item.Unsubscribed_COV, item.Unsubscribed_COV_Device);
            }
        }
        /// <summary>
        /// Binary input rows have no conversion type, coefficient or units. Instead, Present_Value
        /// becomes ACTIVE or INACTIVE and Polarity becomes normal or reverse.
        /// </summary>
        private void GetBacnetIPBinaryInputObject(PrintBACnetIPDataTable printBACnetIPDataTable)
        {
            printBACnetIPDataTable.BinaryInputObjectLabel = "Binary Input Object";
            printBACnetIPDataTable.Polarity = "Polarity";

            foreach (PrintBACnetIPBinaryInputData item in printBACnetIPDataTable.BACnetIPBinaryInputDataList)
            {
                item.Present_Value_Device = BACNetManager.Instance.ConvertTagName(null, item.Present_Value_Device);
                item.Status_Flags_Device = BACNetManager.Instance.ConvertTagName(null, item.Status_Flags_Device);
                item.Reliability_Device = BACNetManager.Instance.ConvertTagName(null, item.Reliability_Device);
                item.Out_Of_Service_String = item.Out_Of_Service.ToString().ToUpper();
                item.Out_Of_Service_Device = BACNetManager.Instance.ConvertTagName(null, item.Out_Of_Service_Device);
                item.ReliabilityName = BACnet_ReliabilityInfo.GetReliabilityName(item.Reliability);
                item.Present_Value_ActiveOrNot = GetACTIVEorNotString(item.Present_Value);
                item.Polarity_reverseORnormal = GetPolarityString(item.Polarity);
                item.UnsubscribedCOVValue = GetUnsubscribedCOVValue(item.Unsubscribed_COV, item.Unsubscribed_COV_Device);
            }
        }
        /// <summary>
        /// Binary output rows print Relinquish_Default as ACTIVE or INACTIVE, in addition to
        /// polarity. There is no present-value text here, unlike binary inputs.
        /// </summary>
        private void GetBacnetIPBinaryOutputObject(PrintBACnetIPDataTable printBACnetIPDataTable)
        {
            printBACnetIPDataTable.BinaryOutputObjectLabel = "Binary Output Object";

            foreach (PrintBACnetIPBinaryOutputData item in printBACnetIPDataTable.BACnetIPBinaryOutputDataList)
            {
                item.Present_Value_Device = BACNetManager.Instance.ConvertTagName(null, item.Present_Value_Device);
                item.Status_Flags_Device = BACNetManager.Instance.ConvertTagName(null, item.Status_Flags_Device);
                item.Reliability_Device = BACNetManager.Instance.ConvertTagName(null, item.Reliability_Device);
                item.Out_Of_Service_String = item.Out_Of_Service.ToString().ToUpper();
                item.Out_Of_Service_Device = BACNetManager.Instance.ConvertTagName(null, item.Out_Of_Service_Device);
                item.ReliabilityName = BACnet_ReliabilityInfo.GetReliabilityName(item.Reliability);
                item.Polarity_reverseORnormal = GetPolarityString(item.Polarity);
                item.Relinquish_Default_ActiveOrNot = GetACTIVEorNotString(item.Relinquish_Default);
                item.UnsubscribedCOVValue = GetUnsubscribedCOVValue(item.Unsubscribed_COV, item.Unsubscribed_COV_Device);
            }
        }
        /// <summary>
        /// Binary value rows convert the top device like analog values and print Relinquish_Default
        /// as ACTIVE or INACTIVE. There is no polarity text for them.
        /// </summary>
        private void GetBacnetIPBinaryValueObject(PrintBACnetIPDataTable printBACnetIPDataTable)
        {
            printBACnetIPDataTable.BinaryValueObjectLabel = "Binary Value Object";

            foreach (PrintBACnetIPBinaryValueData item in printBACnetIPDataTable.BACnetIPBinaryValueDataList)
            {
                item.Present_Value_Device = BACNetManager.Instance.ConvertTagName(null, item.Present_Value_Device);
                item.Present_Value_TopDevice = BACNetManager.Instance.ConvertTagName(null, item.Present_Value_TopDevice);
                item.Status_Flags_Device = BACNetManager.Instance.ConvertTagName(null, item.Status_Flags_Device);
                item.Reliability_Device = BACNetManager.Instance.ConvertTagName(null, item.Reliability_Device);
                item.Out_Of_Service_String = item.Out_Of_Service.ToString().ToUpper();
                item.Out_Of_Service_Device = BACNetManager.Instance.ConvertTagName(null, item.Out_Of_Service_Device);
                item.ReliabilityName = BACnet_ReliabilityInfo.GetReliabilityName(item.Reliability);
                item.Relinquish_Default_ActiveOrNot = GetACTIVEorNotString(item.Relinquish_Default);
                item.UnsubscribedCOVValue = GetUnsubscribedCOVValue(item.Unsubscribed_COV, item.Unsubscribed_COV_Device);
            }
        }
        /// <summary>
        /// Maps false to "normal" and true to "reverse". Both are fixed English words and are never
        /// localized.
        /// </summary>
        private string GetPolarityString(bool polarity)
        {
            if (polarity == false)
            {
                return "normal";
            }
            else
            {
                return "reverse";
            }
        }
        /// <summary>
        /// Maps true to "ACTIVE" and false to "INACTIVE"; the binary sections use this for both
        /// present values and relinquish defaults.
        /// </summary>
        private string GetACTIVEorNotString(bool isActive)
        {
            if (isActive == false)
            {
                return "INACTIVE";
            }
            else
            {
                return "ACTIVE";
            }
        }
        /// <summary>
        /// When UseCoefficient is false, the localized IDS_DISABLED text is returned. Otherwise,
        /// float.ToString uses the current culture, so a coefficient of 2.5 prints as "2.5" or
        /// "2,5" depending on the machine's culture settings.
        /// </summary>
        private string GetUseCoefficientValue(bool UseCoefficient, float Coefficient_Value)
        {
            string returnStr = string.Empty;

            if (UseCoefficient == false)
            {
                returnStr = FuncGetMLString("IDS_DISABLED");
            }
            else
            {
                returnStr = Coefficient_Value.ToString();
            }

            return returnStr;
        }
        private string GetUnsubscribedCOVValue(int Unsubscribed_COV, string Unsubscribed_COV_Device)
        {
            string result = string.Empty;

            // 0 selects the disabled text and 1 the enabled text. Any other value, for example 2,
            // means the setting comes from a device, whose address is converted to a tag name.
            switch (Unsubscribed_COV)
            {
                case 0:
                    result = FuncGetMLString("BACNET_DISALBE_UNSUBSCRIBED_COV_0");
                    break;
                case 1:
                    result = FuncGetMLString("BACNET_ENABLE_UNSUBSCRIBED_COV_0");
                    break;                 
                default:
                    result = BACNetManager.Instance.ConvertTagName(null, Unsubscribed_COV_Device);
                    break;
            }

            return result;

        }
        private string GetConversiontype(int convType)
        {
            string returnStr = string.Empty;
            // Each of the codes 1, 2, 3 and 4 selects one localized data-type name. Any other code
            // falls into default, so 0, negative codes and codes above 4 all read as no
            // conversion.
            switch (convType)
            {
                case 1:
                    returnStr = FuncGetMLString("IDS_Word");
                    break;
                case 2:
                    returnStr = FuncGetMLString("IDS_Integer");
                    break;
                case 3:
                    returnStr = FuncGetMLString("IDS_DOUBLE_0");
                    break;
                case 4:
                    returnStr = FuncGetMLString("IDS_Long");
                    break;
                default:
                    returnStr = FuncGetMLString("BACNET_NO_CONVERSION");
                    break;
            }

            return returnStr;
        }

        /// <summary>
        /// GetPrintEtherNetIPSettingData
        /// </summary>
        /// <param name="printEtherNetIPData"></param>
        /// <param name="etherNetIPTable"></param>
        /// <param name="IsUseEIP"></param>
        public void GetPrintEtherNetIPSettingData(out PrintEtherNetIPSettingData printEtherNetIPData, EtherNetIPDataTable etherNetIPTable, bool IsUseEIP)
        {
            #region **** Mapping ****
            // Creates the out value from the EtherNet/IP table. Unlike the BACnet path, every
            // later step sits inside the enable check, so a disabled setting prints only the
            // mapped fields.
            printEtherNetIPData = AutoMapperManager.Mapping<EIP.DataClasses.EtherNetIPDataTable, PrintEtherNetIPSettingData>(etherNetIPTable);

            printEtherNetIPData.EnableEIP = IsUseEIP;

            if (printEtherNetIPData.EnableEIP)
            {
                // EthernetIP
                printEtherNetIPData.EthernetIPSettingsLabel = FuncGetMLString("WNV_PROJECT_SETTINGS_EIP_CROSS_REFERENCE");
                // AutoConnect is numeric; any nonzero value, for example 2, counts as checked.
                printEtherNetIPData.AutoTurnONCheckbox = FuncGetOutputCheckboxString(printEtherNetIPData.etherNetIPDataBase.AutoConnect != 0, "ETHERNET_IP_TURN_ON_EIP_AUTO_0");

                //General TItle
                printEtherNetIPData.InstanceIDLabel = FuncGetMLString("ETHERNET_IP_INSTANCE_ID_1");

                // GeneralSetting
                printEtherNetIPData.TypeLabel = FuncGetMLString("ETHERNET_IP_SETTING_TYPE_0");

                //ConnectionPoint
                GetPrintEtherNetIPConnectionPoint(printEtherNetIPData);

                printEtherNetIPData.NodenameLabel = FuncGetMLString("ETHERNET_IP_SETTING_NODE_NAME_0");
                printEtherNetIPData.IPAddressLabel = FuncGetMLString("ETHERNET_IP_SETTING_IP_ADDRESS_0");
                printEtherNetIPData.CompatibilityCheckLabel = FuncGetMLString("ETHERNET_IP_SETTING_COMPABILITY_CHECK_0");
                printEtherNetIPData.VendorIDLabel = FuncGetMLString("ETHERNET_IP_SETTING_COMPABILITY_CHECK_VENDOR_0");
                printEtherNetIPData.DeviceTypeLabel = FuncGetMLString("ETHERNET_IP_SETTING_COMPABILITY_CHECK_DEVICE_TYPE_0");
                printEtherNetIPData.ProductCodeLabel = FuncGetMLString("ETHERNET_IP_SETTING_COMPABILITY_CHECK_PRODUCT_0");
                printEtherNetIPData.RevisionLabel = FuncGetMLString("ETHERNET_IP_SETTING_COMPABILITY_CHECK_REVBISION_0");
                printEtherNetIPData.ConnectionNameLabel = FuncGetMLString("ETHERNET_IP_SETTING_CONNECTION_NAME_0");
                printEtherNetIPData.TimeoutLabel = FuncGetMLString("ETHERNET_IP_SETTING_TIMEOUT_0");
                printEtherNetIPData.TriggerofsendLabel = FuncGetMLString("ETHERNET_IP_SETTING_TRIG_SEND_0");
                printEtherNetIPData.COSprohibitedtimeLabel = FuncGetMLString("ETHERNET_IP_SETTING_COS_INHIBIT_TIME_0");
                printEtherNetIPData.ControlRegisterLabel = FuncGetMLString("ETHERNET_IP_CIP_STATUS_0");
                // The configuration instance, IN, OUT, RPI and real-time format captions are fixed
                // English strings. The captions around them come from the localization delegate.
                printEtherNetIPData.ConfigurationInstanceLabel = "Configuration Instance:";
                printEtherNetIPData.ParameterLabel = FuncGetMLString("ETHERNET_IP_CONFIG_PARAMETER_0");
                printEtherNetIPData.INLabel = "IN (T->O)";
                printEtherNetIPData.OUTLabel = "OUT (O->T)";
                printEtherNetIPData.RPILabel = "RPI:";
                printEtherNetIPData.ConnectiontypeLabel = FuncGetMLString("ETHERNET_IP_SETTING_CONNECTION_TYPE_0");
                printEtherNetIPData.ConnectionPointLabel = FuncGetMLString("ETHERNET_IP_SETTING_CONNECTION_POINT_0");
                printEtherNetIPData.RealTimeFormatLabel = "Real Time Format:";
                printEtherNetIPData.DataSizeINLabel = FuncGetMLString("ETHERNET_IP_TO_SIZE_0");
                printEtherNetIPData.DataSizeOUTLabel = FuncGetMLString("ETHERNET_IP_OT_SIZE_0");
                printEtherNetIPData.DataSizeUnitLabel = FuncGetMLString("ETHERNET_IP_DATA_SIZE_BYTE_0");

                //EthernetIP > IP Settings TAB > ScanList
                GetPrintEtherNetIPScan(printEtherNetIPData);
            }
            #endregion
        }

        /// <summary>
        /// Walks the connection points in list order and rewrites each one in place. This gives
        /// each point a one-based caption, a tag-use checkbox, a direction text and numbered device
        /// entries.
        /// </summary>
        private void GetPrintEtherNetIPConnectionPoint(PrintEtherNetIPSettingData printEtherNetIPData)
        {
            for (int i = 0; i < printEtherNetIPData.etherNetIPConnectionPointList.Count; i++)
            {
                var etherNetIPConnectionPoint = printEtherNetIPData.etherNetIPConnectionPointList[i];

                // The localized or default text is used as a format string, and {0} receives the
                // one-based index. With the default text, the third point reads "Connection Point
                // #3". If the localized text has no {0}, the number is silently left out.
                etherNetIPConnectionPoint.ConnectionPointLabel = string.Format(FuncGetMLStringWithDefault("ETHERNET_IP_CONNECTION_POINT_SETTING_LIST_TAB_1", "Connection Point #{0}"), i + 1);

                etherNetIPConnectionPoint.CIPTagCheckbox = FuncGetOutputCheckboxString(etherNetIPConnectionPoint.TagNameUse, "ETHERNET_IP_TAG_NAME_1");

                // Clears the stored tag name when tag use is off, so a tag left over in the
                // settings does not appear on the printout.
                if (!etherNetIPConnectionPoint.TagNameUse)
                {
                    etherNetIPConnectionPoint.TagName = string.Empty;
                }

                // Type 0 prints as the T->O input direction; any other value prints as the O->T
                // output direction.
                etherNetIPConnectionPoint.TypeString = GetInOutType(etherNetIPConnectionPoint.Type);

                // Device entries are numbered from 1 again for each connection point, because
                // GetDeviceAndSize restarts its own index.
                GetDeviceAndSize(etherNetIPConnectionPoint.DeviceList);
            }
        }

        /// <summary>
        /// Formats every scan-list target and, nested inside each target, every connection. Target
        /// and connection numbers are one-based, and connection numbering restarts at 1 for each
        /// target.
        /// </summary>
        private void GetPrintEtherNetIPScan(PrintEtherNetIPSettingData printEtherNetIPData)
        {
            for (int i = 0; i < printEtherNetIPData.etherNetIPScanList.Count; i++)
            {
                var connectionSetting = printEtherNetIPData.etherNetIPScanList[i];

                connectionSetting.TargetLabel = string.Format(FuncGetMLStringWithDefault("IPSETTINGS_ETHERNET_IP_SCAN_LIST_0", "Target #{0}"), i + 1);

                // UseTarget is numeric, and any nonzero value marks the target as used.
                connectionSetting.UsethistargetCheckbox = FuncGetOutputCheckboxString(connectionSetting.UseTarget != 0, "ETHERNET_IP_SETTING_USE_TARGET_0");

                connectionSetting.CompatibilityCheckValue = GetCompatibilityCheck(connectionSetting);

                // Joins the major and minor revision with a dot. For example, major 2 and minor 5
                // print as "2.5".
                connectionSetting.Revision = $"{connectionSetting.EleckeyMajorRevision}.{connectionSetting.EleckeyMinorRevision}";

                for (int j = 0; j < connectionSetting.ConList.Count; j++)
                {
                    var connection = connectionSetting.ConList[j];

                    connection.ConnectionNumberLabel = string.Format(FuncGetMLStringWithDefault("IPSETTINGS_ETHERNET_IP_CONNECTION_LIST_0", "Connection #{0}"), j + 1);

                    connection.ConnectionName = GetConnectionName(connection);

                    connection.TimeoutValue = GetTimeoutValue(connection);

                    connection.TriggerOfSend = GetTriggerOfSend(connection);

                    // The control register is rewritten in place with EtherNetIPManager's tag-name
                    // lookup, so the connection shows the tag form rather than the raw device
                    // address.
                    connection.ControlRegister = EtherNetIPManager.Instance.FuncGetTagNameForDevice(connection.ControlRegister);

                    connection.ConfigurationInstance = GetConfigurationInstance(connection);

                    connection.Parameter = GetParameter(connection);

                    // The IN (T->O) half of the connection is formatted here and the OUT (O->T)
                    // half below it, with the same four steps: connection type, connection point,
                    // real-time format and device list.
                    connection.ConnectiontypeIN = GetConnectiontype(connection.ConTypeIN);

                    connection.ConnectionPointIN = GetConnectionPointIN(connection);

                    connection.RealTimeFormatINValue = GetRealTimeFormatValue(connection.RealTimeFormatIN);

                    GetDeviceAndSize(connection.DeviceListIN);


                    connection.ConnectiontypeOUT = GetConnectiontype(connection.ConTypeOUT);

                    connection.ConnectionPointOUT = GetConnectionPointOUT(connection);

                    connection.RealTimeFormatOUTValue = GetRealTimeFormatValue(connection.RealTimeFormatOUT);

                    GetDeviceAndSize(connection.DeviceListOUT);
                }
            }
        }

        /// <summary>
        /// Starts from "Modeless" and only replaces it for the heartbeat and 32-bit-header formats.
        /// Any other enum value, including one added later, prints as Modeless.
        /// </summary>
        private string GetRealTimeFormatValue(EtherNetIP_RealTimeFormat RealTimeFormat)
        {
            string returnStr = "Modeless";

            if (RealTimeFormat == EtherNetIP_RealTimeFormat.RealTimeFormatHeartbeat)
            {
                returnStr = "Heartbeat";
            }
            else if (RealTimeFormat == EtherNetIP_RealTimeFormat.RealTimeFormat32bitHeader)
            {
                returnStr = "32bit-header";
            }

            return returnStr;
        }

        /// <summary>
        /// Numbers the devices from 1, converts each device address to a tag name in place, and
        /// builds a combined "device(size)" text.
        /// </summary>
        private void GetDeviceAndSize(List<PrintEtherNetIPDevice> deviceList)
        {
            for (int i = 0; i < deviceList.Count; i++)
            {
                var device = deviceList[i];

                device.DeviceAndSizeLabel = string.Format(FuncGetMLStringWithDefault("IPSETTINGS_ETHERNET_IP_DEVICE_AND_SIZE_1", "Device address and size #{0}"), i + 1);

                device.Device = EtherNetIPManager.Instance.FuncGetTagNameForDevice(device.Device);

                // The combined text is only built when the converted name is non-empty. For
                // example, device "X" with size 4 gives "X(4)". An empty name leaves DeviceAndSize
                // as it was mapped.
                if (!string.IsNullOrEmpty(device.Device))
                {
                    device.DeviceAndSize = device.Device + "(" + device.Size + ")";
                }
            }
        }

        private string GetConnectionPointIN(PrintEtherNetIPConnection connection)
        {
            string returnStr;

            // The two CIP-tag connection kinds are identified by a tag string, so the string field
            // is printed. The ID-based kinds print the numeric connection point instead.
            if (connection.Name == EtherNetIP_NameType.InputOnlyTag || connection.Name == EtherNetIP_NameType.ExclusiveOwnerTAG)
            {
                returnStr = connection.ConPointStrIN;
            }
            else
            {
                returnStr = connection.ConPointValIN.ToString();
            }

            return returnStr;
        }

        private string GetConnectionPointOUT(PrintEtherNetIPConnection connection)
        {
            string returnStr;

            // Mirrors GetConnectionPointIN for the output side, with the same rule: a tag string
            // for the two CIP-tag kinds and a number for every other kind.
            if (connection.Name == EtherNetIP_NameType.InputOnlyTag || connection.Name == EtherNetIP_NameType.ExclusiveOwnerTAG)
            {
                returnStr = connection.ConPointStrOUT;
            }
            else
            {
                returnStr = connection.ConPointValOUT.ToString();
            }

            return returnStr;
        }

        private string GetConnectiontype(int ConType)
        {
            string returnstr;

            // Only 0 means point to point; every other value, not just 1, prints as Multicast.
            if (ConType == 0)
            {
                returnstr = "Point to point";
            }
            else
            {
                returnstr = "Multicast";
            }

            return returnstr;
        }

        private string GetParameter(PrintEtherNetIPConnection connection)
        {
            string returnstr;

            // When configuration is off, a single dash is printed and ConfigDataArr is not read at
            // all.
            if (!connection.UseConfigration)
            {
                returnstr = "-";
            }
            else
            {

                returnstr = "";

                // The printout shows at most 18 configuration bytes. Each byte is written as two
                // upper-case hex digits followed by a space, and "..." is added when more remain.
                // For example, 20 entries print the first 18, such as "0A FF ... ", ending with
                // "...". An empty array gives an empty string.
                bool isTruncated = false;
                int count = connection.ConfigDataArr.Count;

                if ( count > 18)
                {
                    count = 18;
                    isTruncated = true;
                }
                for (int i = 0; i < count; i++)
                {
                    returnstr += connection.ConfigDataArr[i].ToString("X2") + " ";
                }

                if (isTruncated == true)
                {
                    returnstr += "...";
                }
            }

            return returnstr;
        }

        private string GetConfigurationInstance(PrintEtherNetIPConnection connection)
        {
            string returnstr;

            // Shows the localized disabled text when configuration is off; otherwise it shows the
            // configuration instance ID as a number.
            if (!connection.UseConfigration)
            {
                returnstr = FuncGetMLString("IDS_DISABLED");
            }
            else
            {
                returnstr = connection.ConfigInstanceID.ToString();
            }

            return returnstr;
        }

        private string GetTriggerOfSend(PrintEtherNetIPConnection connection)
        {
            string returnStr;

            // Only trigger 0 is cyclic; any other value prints as change of state, with the
            // English default text if no localized text is found.
            if (connection.Trigger == 0)
            {
                returnStr = FuncGetMLStringWithDefault("ETHERNET_IP_SETTING_CYCLIC_0", "Cyclic");
            }
            else
            {
                returnStr = FuncGetMLStringWithDefault("ETHERNET_IP_SETTING_COS_0", "Change Of State (COS)");
            }

            return returnStr;
        }

        private string GetTimeoutValue(PrintEtherNetIPConnection connection)
        {
            string returnStr;

            // Timeout codes 0 to 7 select a multiplier of 4 times two to the power of the code.
            // Code 3, for example, gives 4 × 8 = 32, so "RPI x 32". Any code outside 0 to 7 falls
            // back to "RPI x 16", the same text as code 2.
            switch (connection.Timeout)
            {
                case 0:
                    returnStr = "RPI x 4";
                    break;
                case 1:
                    returnStr = "RPI x 8";
                    break;
                case 2:
                    returnStr = "RPI x 16";
                    break;
                case 3:
                    returnStr = "RPI x 32";
                    break;
                case 4:
                    returnStr = "RPI x 64";
                    break;
                case 5:
                    returnStr = "RPI x 128";
                    break;
                case 6:
                    returnStr = "RPI x 256";
                    break;
                case 7:
                    returnStr = "RPI x 512";
                    break;
                default:
                    returnStr = "RPI x 16";
                    break;
            }

            return returnStr;
        }

        private string GetConnectionName(PrintEtherNetIPConnection connection)
        {
            string returnStr;

            // Four enum values have their own text. Every other value, including ExclusiveOwnerID
            // if that member exists, prints as "Exclusive Owner (ID)".
            switch (connection.Name)
            {
                case EtherNetIP_NameType.InputOnlyTag:
                    returnStr = "Input Only (CIP Tag)";
                    break;
                case EtherNetIP_NameType.InputOnlyID:
                    returnStr = "Input Only (ID)";
                    break;
                case EtherNetIP_NameType.ExclusiveOwnerTAG:
                    returnStr = "Exclusive Owner (CIP Tag)";
                    break;
                case EtherNetIP_NameType.ListenOnlyID:
                    returnStr = "Listen Only (ID)";
                    break;
                default:
                    returnStr = "Exclusive Owner (ID)";
                    break;
            }

            return returnStr;
        }

        private string GetCompatibilityCheck(PrintEtherNetIPScan connectionSetting)
        {
            string returnStr;

            // Disable and compatible each have their own text; any other value of the check
            // setting prints as exact match.
            if (connectionSetting.CompatibleCheck == EtherNetIP_CompatibilityCheck.CHECK_DISABLE)
            {
                returnStr = FuncGetMLStringWithDefault("ETHERNET_IP_SETTING_COMPABILITY_CHECK_DISABLE_0", "Disable");
            }
            else if (connectionSetting.CompatibleCheck == EtherNetIP_CompatibilityCheck.CHECK_COMPATI)
            {
                returnStr = FuncGetMLStringWithDefault("ETHERNET_IP_SETTING_COMPABILITY_CHECK_COMPATI_0", "Compatible");
            }
            else
            {
                returnStr = FuncGetMLStringWithDefault("ETHERNET_IP_SETTING_COMPABILITY_CHECK_EXACT_0", "Exact match");
            }

            return returnStr;
        }

        private string GetInOutType(int Type)
        {
            string returnstr;

            if (Type == 0)
            {
                returnstr = "IN (T->O)";
            }
            else
            {
                returnstr = "OUT (O->T)";
            }

            return returnstr;
        }


        /// <summary>
        /// GetPrintMQTTTable
        /// </summary>
        /// <param name="printMQTTTable"></param>
        /// <param name="mqttTable"></param>
        /// <param name="EnableMQTT"></param>
        /// <param name="TimeZoneID"></param>
        public void GetPrintMQTTTable(out PrintMQTTTable printMQTTTable, MQTTTable mqttTable, bool EnableMQTT, int TimeZoneID)
        {
            #region **** Mapping ****
            // Only BasicSettings is mapped onto the print table. The publish, subscribe and
            // device-tag lists are read directly from mqttTable in the helpers below.
            printMQTTTable = AutoMapperManager.Mapping<MQTT.DataClasses.MQTTBasicSettings, PrintMQTTTable>(mqttTable.BasicSettings);

            //MQTT SETINGS
            printMQTTTable.MqttSettingsLabel = FuncGetMLString("MQTT_MQTT_SETINGS_0");

            //Output flag        
            printMQTTTable.MqttEnable = EnableMQTT;

            // The settings caption above is filled even when MQTT is disabled. Everything from
            // here on runs only when it is enabled.
            if (printMQTTTable.MqttEnable)
            {
                // MqttCloudService
                printMQTTTable.MqttConnectToLabel = FuncGetMLString("MQTT_CLOUD_SERVICE_NAME_0");

                printMQTTTable.MqttConnectMethodLabel = FuncGetMLString("MQTT_MQTT_CONNECTION_METHOD_0");
                // When SaveLocationOfBrokerDetails is true, every broker helper below skips its
                // detail block. Only the service name and, for the three Azure types, the
                // connection method are then filled.
                printMQTTTable.SpecifyWithUSBCheckbox = FuncGetOutputCheckboxString(printMQTTTable.SaveLocationOfBrokerDetails, "MQTT_SPECIFY_WITH_SD_CARD_0");

                // Each broker type selects one helper that fills its own subset of fields. A
                // broker type not listed here leaves MqttCloudService and the detail fields as
                // they were mapped.
                switch (printMQTTTable.BrokerType)
                {
                    /////////////////generalPurpose
                    case MQTTBasicSettings.BrokerTypes.GenericMQTTBroker:

                        GetGenericMQTTBroker(printMQTTTable, mqttTable);
                        break;
                    case MQTTBasicSettings.BrokerTypes.AWSIoCore:

                        GetAWSIoCore(printMQTTTable, mqttTable);
                        break;
                    case MQTTBasicSettings.BrokerTypes.AzureIoTHubSASToken:

                        GetAzureIoTHubSASToken(printMQTTTable, mqttTable);
                        break;

                    case MQTTBasicSettings.BrokerTypes.AzureIoTHubX509:

                        GetAzureIoTHubX509(printMQTTTable, mqttTable);
                        break;

                    case MQTTBasicSettings.BrokerTypes.AzureIoTHubDPS:

                        GetAzureIoTHubDPS(printMQTTTable, mqttTable);
                        break;

                    case MQTTBasicSettings.BrokerTypes.SparkPlugB:
                        GetSparkPlugB(printMQTTTable, mqttTable);
                        break;
                }

                // Connection Control
                printMQTTTable.ConnectionControlLabel = FuncGetMLString("MQTT_CONNECTION_CONTROL_0");
                // Connection control and status hold allocation numbers, which are converted to
                // tag names for display.
                printMQTTTable.ConnectionControl = MQTT.MQTTManager.Instance.FuncConvertToTAGNameFromAllocationNo(mqttTable.BasicSettings.ConnectionControl);

                // ConnectionStatus
                printMQTTTable.ConnectionStatusLabel = FuncGetMLString("MQTT_CONNECTION_STATUS_0");
                printMQTTTable.ConnectionStatus = MQTT.MQTTManager.Instance.FuncConvertToTAGNameFromAllocationNo(mqttTable.BasicSettings.ConnectionStatus);

                // SparkPlugB uses device and tag settings instead of the publish and subscribe
                // lists, so the other two helpers run only for the remaining broker types.
                if (mqttTable.BasicSettings.BrokerType == MQTTBasicSettings.BrokerTypes.SparkPlugB)
                {
                    GetDeviceTagSettings(printMQTTTable, mqttTable, TimeZoneID);
                }
                else
                {
                    GetMQTTPublish(printMQTTTable, mqttTable, TimeZoneID);

                    GetMQTTSubscribe(printMQTTTable, mqttTable, TimeZoneID);
                }
            }
            #endregion
        }

        /// <summary>
        /// Generic broker: when the details are stored in the project, this sets the host-name or
        /// IP radio captions and fills the port, keep-alive, client ID, authentication, secure
        /// connection, password and three certificate rows.
        /// </summary>
        private void GetGenericMQTTBroker(PrintMQTTTable printMQTTTable, MQTTTable mqttTable)
        {
            // GATE MqttCloudService
            printMQTTTable.MqttCloudService = FuncGetMLString("MQTT_GENERAL_PURPOSE_0");

            if (printMQTTTable.SaveLocationOfBrokerDetails == false)
            {
                SetHostName(printMQTTTable);

                printMQTTTable.PortNumberLabel = FuncGetMLString("MQTT_PORT_NUMBER_0");
                printMQTTTable.KeepAliveLabel = FuncGetMLString("MQTT_KEEP_ALIVE_0");
                printMQTTTable.ClientIDLabel = FuncGetMLString("MQTT_CLIENT_ID_0");
                printMQTTTable.AccountNameLabel = FuncGetMLString("MQTT_ACCOUNT_NAME_0");
                printMQTTTable.PasswordLabel = FuncGetMLString("MQTT_PASSWORD_0");
                printMQTTTable.RootCertificateLabel = FuncGetMLString("MQTT_ROOT_CERTIFICATE_0");
                printMQTTTable.ClientCertificateLabel = FuncGetMLString("MQTT_CLIENT_CERTIFICATE_0");
                printMQTTTable.ClientPrivateKeyLabel = FuncGetMLString("MQTT_CLIENT_PRIVATE_KEY_0");

                // GetClientIDValue decides how the client ID prints based on its type.
                printMQTTTable.ClientID = GetClientIDValue(mqttTable.BasicSettings.ClientIDType, mqttTable.BasicSettings.ClientID);

                printMQTTTable.AuthenticationIsRequiredCheckbox = FuncGetOutputCheckboxString(printMQTTTable.AuthenticationIsRequired, "MQTT_AUTHENTICATION_0");
                printMQTTTable.UseSecureConnectionCheckbox = FuncGetOutputCheckboxString(printMQTTTable.UseSecureConnection, "MQTT_USE_SECURE_CONNECTION_0");

                // The password prints as asterisks, one per character. For example, an 8-character
                // password shows 8 asterisks. NUL characters are not removed here, unlike the
                // BACnet path. Password must be non-null.
                printMQTTTable.Password = new string('*', mqttTable.BasicSettings.Password.Length);
                printMQTTTable.RootCertificate = GetImportedOrNotString(mqttTable.BasicSettings.RootCertificate.Imported);
                printMQTTTable.ClientCertificate = GetImportedOrNotString(mqttTable.BasicSettings.ClientCertificate.Imported);
                printMQTTTable.ClientPrivateKey = GetImportedOrNotString(mqttTable.BasicSettings.ClientPrivateKey.Imported);
            }
        }

        /// <summary>
        /// This helper prints the stored Hostname under an endpoint caption instead of the
        /// host-name or IP radio pair. It has no authentication or password rows.
        /// </summary>
        private void GetAWSIoCore(PrintMQTTTable printMQTTTable, MQTTTable mqttTable)
        {
            // GATE MqttCloudService
            printMQTTTable.MqttCloudService = FuncGetMLString("MQTT_AWS_IOT_CORE_0");

            if (printMQTTTable.SaveLocationOfBrokerDetails == false)
            {
                printMQTTTable.EndpointLabel = FuncGetMLString("MQTT_ENDPOINT_0");

                printMQTTTable.PortNumberLabel = FuncGetMLString("MQTT_PORT_NUMBER_0");
                printMQTTTable.KeepAliveLabel = FuncGetMLString("MQTT_KEEP_ALIVE_0");
                printMQTTTable.ClientIDLabel = FuncGetMLString("MQTT_CLIENT_ID_0");
                printMQTTTable.RootCertificateLabel = FuncGetMLString("MQTT_ROOT_CERTIFICATE_0");
                printMQTTTable.ClientCertificateLabel = FuncGetMLString("MQTT_CLIENT_CERTIFICATE_0");
                printMQTTTable.ClientPrivateKeyLabel = FuncGetMLString("MQTT_CLIENT_PRIVATE_KEY_0");

                // The endpoint value is taken from the table's Hostname field without any tag-name
                // conversion.
                printMQTTTable.Endpoint = mqttTable.BasicSettings.Hostname;
                printMQTTTable.ClientID = GetClientIDValue(mqttTable.BasicSettings.ClientIDType, mqttTable.BasicSettings.ClientID);

                printMQTTTable.RootCertificate = GetImportedOrNotString(mqttTable.BasicSettings.RootCertificate.Imported);
                printMQTTTable.ClientCertificate = GetImportedOrNotString(mqttTable.BasicSettings.ClientCertificate.Imported);
                printMQTTTable.ClientPrivateKey = GetImportedOrNotString(mqttTable.BasicSettings.ClientPrivateKey.Imported);
            }
        }

        /// <summary>
        /// SAS-token connection: the connection string is built by BasicSettings itself. The client
        /// ID is printed under the device ID caption, and only the root certificate status is
        /// shown.
        /// </summary>
        private void GetAzureIoTHubSASToken(PrintMQTTTable printMQTTTable, MQTTTable mqttTable)
        {
            // GATE MqttCloudService
            printMQTTTable.MqttCloudService = FuncGetMLString("MQTT_AZURE_IOT_HUB_0");
            printMQTTTable.MqttConnectMethod = FuncGetMLString("MQTT_USE_SAS_0");

            if (printMQTTTable.SaveLocationOfBrokerDetails == false)
            {
                printMQTTTable.ConnectionStringLabel = FuncGetMLString("MQTT_CONNECTION_STRING_0");
                printMQTTTable.HostNameLabel = FuncGetMLString("MQTT_HOST_NAME_0");
                printMQTTTable.PortNumberLabel = FuncGetMLString("MQTT_PORT_NUMBER_0");
                printMQTTTable.KeepAliveLabel = FuncGetMLString("MQTT_KEEP_ALIVE_0");
                printMQTTTable.DeviceIdLabel = FuncGetMLString("MQTT_DEVICE_ID_0");
                printMQTTTable.RootCertificateLabel = FuncGetMLString("MQTT_ROOT_CERTIFICATE_0");

                printMQTTTable.ConnectionString = mqttTable.BasicSettings.GetConnectionString();

                printMQTTTable.DeviceId = GetClientIDValue(mqttTable.BasicSettings.ClientIDType, mqttTable.BasicSettings.ClientID);
                printMQTTTable.RootCertificate = GetImportedOrNotString(mqttTable.BasicSettings.RootCertificate.Imported);
            }
        }

        /// <summary>
        /// X.509 connection: this prints the device ID and all three certificate statuses, with no
        /// connection string.
        /// </summary>
        private void GetAzureIoTHubX509(PrintMQTTTable printMQTTTable, MQTTTable mqttTable)
        {
            // GATE MqttCloudService
            printMQTTTable.MqttCloudService = FuncGetMLString("MQTT_AZURE_IOT_HUB_0");
            printMQTTTable.MqttConnectMethod = FuncGetMLString("MQTT_USE_X509_0");

            if (printMQTTTable.SaveLocationOfBrokerDetails == false)
            {
                printMQTTTable.HostNameLabel = FuncGetMLString("MQTT_HOST_NAME_0");
                printMQTTTable.PortNumberLabel = FuncGetMLString("MQTT_PORT_NUMBER_0");
                printMQTTTable.KeepAliveLabel = FuncGetMLString("MQTT_KEEP_ALIVE_0");
                printMQTTTable.DeviceIdLabel = FuncGetMLString("MQTT_DEVICE_ID_0");
                printMQTTTable.AccountNameLabel = FuncGetMLString("MQTT_ACCOUNT_NAME_0");
                printMQTTTable.RootCertificateLabel = FuncGetMLString("MQTT_ROOT_CERTIFICATE_0");
                printMQTTTable.ClientCertificateLabel = FuncGetMLString("MQTT_CLIENT_CERTIFICATE_0");
                printMQTTTable.ClientPrivateKeyLabel = FuncGetMLString("MQTT_CLIENT_PRIVATE_KEY_0");

                printMQTTTable.DeviceId = GetClientIDValue(mqttTable.BasicSettings.ClientIDType, mqttTable.BasicSettings.ClientID);
                printMQTTTable.RootCertificate = GetImportedOrNotString(mqttTable.BasicSettings.RootCertificate.Imported);
                printMQTTTable.ClientCertificate = GetImportedOrNotString(mqttTable.BasicSettings.ClientCertificate.Imported);
                printMQTTTable.ClientPrivateKey = GetImportedOrNotString(mqttTable.BasicSettings.ClientPrivateKey.Imported);
            }
        }

        /// <summary>
        /// DPS connection: unlike the other broker types, the host name goes through the
        /// allocation-number conversion. The service endpoint, ID scope and symmetric key are
        /// copied from DPSSetting as stored.
        /// </summary>
        private void GetAzureIoTHubDPS(PrintMQTTTable printMQTTTable, MQTTTable mqttTable)
        {
            // GATE MqttCloudService
            printMQTTTable.MqttCloudService = FuncGetMLString("MQTT_AZURE_IOT_HUB_0");
            printMQTTTable.MqttConnectMethod = FuncGetMLString("MQTT_CONNECT_TO_IOT_HUB_VIA_DPS_0");

            if (printMQTTTable.SaveLocationOfBrokerDetails == false)
            {
                printMQTTTable.HostNameLabel = FuncGetMLString("MQTT_HOST_NAME_0");
                printMQTTTable.KeepAliveLabel = FuncGetMLString("MQTT_KEEP_ALIVE_0");
                printMQTTTable.DeviceIdLabel = FuncGetMLString("MQTT_DEVICE_ID_0");

                printMQTTTable.ServiceEndpointLabel = FuncGetMLString("MQTT_SERVICE_ENDPOINT_0");
                printMQTTTable.IDScopeLabel = FuncGetMLString("MQTT_ID_SCOPE_0");
                printMQTTTable.SymmetricKeyLabel = FuncGetMLString("MQTT_SYMMETRIC_KEY_0");

                printMQTTTable.PortNumberLabel = FuncGetMLString("MQTT_PORT_NUMBER_0");
                printMQTTTable.RootCertificateLabel = FuncGetMLString("MQTT_ROOT_CERTIFICATE_0");

                printMQTTTable.HostName = MQTT.MQTTManager.Instance.FuncConvertToTAGNameFromAllocationNo(mqttTable.BasicSettings.Hostname);
                printMQTTTable.DeviceId = GetClientIDValue(mqttTable.BasicSettings.ClientIDType, mqttTable.BasicSettings.ClientID);

                printMQTTTable.ServiceEndpoint = mqttTable.BasicSettings.DPSSetting.Hostname;
                printMQTTTable.IDScope = mqttTable.BasicSettings.DPSSetting.IDScope;
                printMQTTTable.SymmetricKey = mqttTable.BasicSettings.DPSSetting.EnrollmentGroupSymmetricKey;

                printMQTTTable.RootCertificate = GetImportedOrNotString(mqttTable.BasicSettings.RootCertificate.Imported);
            }
        }

        /// <summary>
        /// SparkPlugB: unlike the other broker helpers, this one reads the flags from
        /// mqttTable.BasicSettings and writes port and keep-alive as strings itself. The
        /// authentication, certificate and primary-host rows are filled only when their own flags
        /// are set.
        /// </summary>
        private void GetSparkPlugB(PrintMQTTTable printMQTTTable, MQTTTable mqttTable)
        {
            // GATE MqttCloudService
            printMQTTTable.MqttCloudService = FuncGetMLString("MQTT_SPARKPLUGB_0");

            if (mqttTable.BasicSettings.SaveLocationOfBrokerDetails == false)
            {
                SetHostName(printMQTTTable);

                printMQTTTable.PortNumberLabel = FuncGetMLString("MQTT_PORT_NUMBER_0");
                printMQTTTable.PortNumber = mqttTable.BasicSettings.PortNumber.ToString();

                printMQTTTable.KeepAliveLabel = FuncGetMLString("MQTT_KEEP_ALIVE_0");
                printMQTTTable.KeepAlive = mqttTable.BasicSettings.KeepAlive.ToString();

                printMQTTTable.ClientIDLabel = FuncGetMLString("MQTT_CLIENT_ID_0");

                // Unlike GetClientIDValue, this prints the OBMELIO address text unchanged with its
                // colons. Any type other than OBMELIO address or explicit is treated as an allocation
                // number.
                switch (mqttTable.BasicSettings.ClientIDType)
                {
                    case MQTTBasicSettings.ClientIDTypes.OBMELIOAddress:
                        printMQTTTable.ClientID = FuncGetMLString("MQTT_OBMELIO_ADDRESS_1");
                        break;
                    case MQTTBasicSettings.ClientIDTypes.Text:
                        printMQTTTable.ClientID = mqttTable.BasicSettings.ClientID;
                        break;
                    default:
                        printMQTTTable.ClientID = MQTT.MQTTManager.Instance.FuncConvertToTAGNameFromAllocationNo(mqttTable.BasicSettings.ClientID);
                        break;
                }

                printMQTTTable.AuthenticationIsRequiredCheckbox = FuncGetOutputCheckboxString(mqttTable.BasicSettings.AuthenticationIsRequired, "MQTT_AUTHENTICATION_0");

                // Account name and masked password are only filled when authentication is
                // required, so those rows stay at their mapped values otherwise.
                if (mqttTable.BasicSettings.AuthenticationIsRequired)
                {
                    printMQTTTable.AccountNameLabel = FuncGetMLString("MQTT_ACCOUNT_NAME_0");
                    printMQTTTable.AccountName = mqttTable.BasicSettings.AccountName;

                    printMQTTTable.PasswordLabel = FuncGetMLString("MQTT_PASSWORD_0");
                    printMQTTTable.Password = new string('*', mqttTable.BasicSettings.Password.Length);
                }

                printMQTTTable.UseSecureConnectionCheckbox = FuncGetOutputCheckboxString(mqttTable.BasicSettings.UseSecureConnection, "MQTT_USE_SECURE_CONNECTION_0");

                // The three certificate rows are only filled when a secure connection is used.
                if (mqttTable.BasicSettings.UseSecureConnection)
                {

                    printMQTTTable.RootCertificateLabel = FuncGetMLString("MQTT_ROOT_CERTIFICATE_0");
                    printMQTTTable.RootCertificate = GetImportedOrNotString(mqttTable.BasicSettings.RootCertificate.Imported);

                    printMQTTTable.ClientCertificateLabel = FuncGetMLString("MQTT_CLIENT_CERTIFICATE_0");
                    printMQTTTable.ClientCertificate = GetImportedOrNotString(mqttTable.BasicSettings.ClientCertificate.Imported);

                    printMQTTTable.ClientPrivateKeyLabel = FuncGetMLString("MQTT_CLIENT_PRIVATE_KEY_0");
                    printMQTTTable.ClientPrivateKey = GetImportedOrNotString(mqttTable.BasicSettings.ClientPrivateKey.Imported);
                }

                // PrimaryHostLabel receives the checkbox string itself. The host value is only
                // copied when the flag is set.
                printMQTTTable.PrimaryHostLabel = FuncGetOutputCheckboxString(mqttTable.BasicSettings.SetPrimaryHost, "MQTT_SPARKPLUGB_PRIMARY_HOST_0");

                if (mqttTable.BasicSettings.SetPrimaryHost)
                {
                    printMQTTTable.PrimaryHost = mqttTable.BasicSettings.PrimaryHost;
                }

                printMQTTTable.GroupIDLabel = FuncGetMLString("MQTT_SPARKPLUGB_GROUP_ID_0");

                // A text group ID prints as entered; any other group type is treated as an
                // allocation number and converted.
                switch (mqttTable.BasicSettings.GroupType)
                {
                    case MQTTBasicSettings.GroupTypes.Text:
                        printMQTTTable.GroupID = mqttTable.BasicSettings.GroupID;
                        break;
                    default:
                        printMQTTTable.GroupID = MQTT.MQTTManager.Instance.FuncConvertToTAGNameFromAllocationNo(mqttTable.BasicSettings.GroupID);
                        break;
                }

                printMQTTTable.EdgeNodeIDLabel = FuncGetMLString("MQTT_SPARKPLUGB_EDGE_NODE_ID_0");

                // The OBMELIO address type prints the localized text, and the explicit type prints the
                // entered ID.
                if (mqttTable.BasicSettings.EdgeNodeType == MQTTBasicSettings.EdgeNodeTypes.OBMELIOAddress)
                {
                    printMQTTTable.EdgeNodeID = FuncGetMLString("MQTT_OBMELIO_ADDRESS_1");
                }
                else if (mqttTable.BasicSettings.EdgeNodeType == MQTTBasicSettings.EdgeNodeTypes.Text)
                {
                    printMQTTTable.EdgeNodeID = mqttTable.BasicSettings.EdgeNodeID;
                }
                else
                {
                    // Any type other than OBMELIO address or text passes the print table's current
                    // EdgeNodeID value through the allocation-number conversion.
                    printMQTTTable.EdgeNodeID = MQTT.MQTTManager.Instance.FuncConvertToTAGNameFromAllocationNo(printMQTTTable.EdgeNodeID);
                }
            }
        }

        /// <summary>
        /// Fills the publish captions, adds one print row per publish item in list order, then
        /// fills the republish section. The republish section is filled even when the publish list
        /// is empty.
        /// </summary>
        private void GetMQTTPublish(PrintMQTTTable printMQTTTable, MQTTTable mqttTable, int TimeZoneID)
        {
            // MQTT PUBLISH
            printMQTTTable.PublishLabel = FuncGetMLString("MQTT_PUBLISH_0");
            printMQTTTable.TopicLabel = FuncGetMLString("MQTT_TOPIC_0");
            printMQTTTable.OperationModeLabel = FuncGetMLString("MQTT_OPERATION_MODE_1");
            printMQTTTable.PublishControlLabel = FuncGetMLString("MQTT_PUBLISH_CONTROL_0");   //Added
            printMQTTTable.PublishStatusLabel = FuncGetMLString("MQTT_PUBLISH_STATUS_0");   //Added
            printMQTTTable.QosLabel = FuncGetMLString("MQTT_QOS_0");
            printMQTTTable.PublishRetainLabel = FuncGetMLString("MQTT_RETAIN_0");
            printMQTTTable.PayloadLabel = FuncGetMLString("MQTT_PAYLOAD_0");
            printMQTTTable.PayloadNameLabel = FuncGetMLString("MQTT_NAME_1");
            printMQTTTable.PayloadFormatLabel = FuncGetMLString("MQTT_FORMAT_0");
            printMQTTTable.PayloadDataTypeLabel = FuncGetMLString("MQTT_DATATYPE_1");
            printMQTTTable.PayloadDataLabel = FuncGetMLString("MQTT_DATA_1");

            for (int i = 0; i < mqttTable.PublishList.PublishItems.Count; ++i)
            {
                MQTTPublishItem publishItem = mqttTable.PublishList.PublishItems[i];

                PrintMQTTPublishData mqttPublish = new PrintMQTTPublishData();
                // Rows are numbered "#1", "#2" and so on, following the list order.
                mqttPublish.PublishCountLabel = "#" + (i + 1); ;

                // #n Publish data
                mqttPublish.Topic = publishItem.TopicData.GetTopic(mqttTable.BasicSettings.BrokerType);

                // 2023/01/18 Payload Data
                GetPrintMQTTPayloadData(mqttPublish.LstPrintMQTTPayloadData, publishItem.PayloadData.PayloadItems, TimeZoneID);

                // Device-triggered publishing shows only the trigger text. Fixed-period publishing
                // adds the interval and a seconds word. For example, an interval of 10 prints as
                // the fixed-period text, then ", 10 ", then the seconds text.
                if (publishItem.OperationMode == MQTTPublishItem.PublishOperationMode.Device)
                {
                    mqttPublish.OperationMode = FuncGetMLString("MQTT_TRIGGER_EXECUTION_0");
                }
                else
                {
                    mqttPublish.OperationMode = FuncGetMLString("MQTT_OPERATION_MODE_FIXED_PERIOD_0") + ", " + publishItem.Interval + " " + FuncGetMLString("MQTT_SEC_0");
                }

                mqttPublish.PublishControl = MQTT.MQTTManager.Instance.FuncConvertToTAGNameFromAllocationNo(publishItem.PublishControl);
                mqttPublish.PublishStatus = MQTT.MQTTManager.Instance.FuncConvertToTAGNameFromAllocationNo(publishItem.PublishStatus);
                // QoS prints through its own ToString, so the display follows whatever that type
                // produces.
                mqttPublish.Qos = publishItem.QoS.ToString();
                mqttPublish.Retain = GetEnabledDisabledString(publishItem.Retain);

                // Rows are appended, not replaced. LstPrintMQTTPublishData must already exist, and
                // calling this twice on the same table would list every item twice.
                printMQTTTable.LstPrintMQTTPublishData.Add(mqttPublish);
            }

            // Republish
            printMQTTTable.RepublishControlLabel = FuncGetMLString("MQTT_REPUBLISH_CONTROL_0");   //Added
            printMQTTTable.RepublishStatusLabel = FuncGetMLString("MQTT_REPUBLISH_STATUS_0");   //Added
            printMQTTTable.RepublishFreeSpaceLabel = FuncGetMLString("MQTT_REPUBLISH_SD_FREE_SIZE_0");   //Added      
            // The republish enable flag is copied onto the print table before it feeds the
            // checkbox delegate, so both fields agree.
            printMQTTTable.RepublishEnable = mqttTable.PublishList.RepublishEnable;
            printMQTTTable.RepublishEnableCheckbox = FuncGetOutputCheckboxString(printMQTTTable.RepublishEnable, "MQTT_REPUBLISH_0");
            printMQTTTable.RepublishControl = MQTT.MQTTManager.Instance.FuncConvertToTAGNameFromAllocationNo(mqttTable.PublishList.RepublishControl);
            printMQTTTable.RepublishStatus = MQTT.MQTTManager.Instance.FuncConvertToTAGNameFromAllocationNo(mqttTable.PublishList.RepublishStatus);
            // The SD capacity limit prints as a plain number, with no unit.
            printMQTTTable.RepublishFreeSpace = mqttTable.PublishList.SDCapacityLimit.ToString();
        }

        /// <summary>
        /// Same pattern as publishing: one numbered row per subscribe item, each with its topic,
        /// payload rows, converted control and status tags, QoS and auto-on text, appended to the
        /// existing list.
        /// </summary>
        private void GetMQTTSubscribe(PrintMQTTTable printMQTTTable, MQTTTable mqttTable, int TimeZoneID)
        {
            // MQTT SUBSCRIBE
            printMQTTTable.SubscribeLabel = FuncGetMLString("MQTT_SUBSCRIBE_0");

            for (int i = 0; i < mqttTable.SubscribeList.SubscribeItems.Count; ++i)
            {
                MQTTSubscribeItem subscribeItem = mqttTable.SubscribeList.SubscribeItems[i];

                PrintMQTTSubscribeData mqttSubscribe = new PrintMQTTSubscribeData();

                mqttSubscribe.SubscribeCountLabel = "#" + (i + 1);

                // #n Subscribe data
                mqttSubscribe.Topic = subscribeItem.TopicData.GetTopic(mqttTable.BasicSettings.BrokerType);

                GetPrintMQTTPayloadData(mqttSubscribe.LstPrintMQTTPayloadData, subscribeItem.PayloadData.PayloadItems, TimeZoneID);

                mqttSubscribe.SubscribeControl = MQTT.MQTTManager.Instance.FuncConvertToTAGNameFromAllocationNo(subscribeItem.SubscribeControl);
                mqttSubscribe.SubscribeStatus = MQTT.MQTTManager.Instance.FuncConvertToTAGNameFromAllocationNo(subscribeItem.SubscribeStatus);
                mqttSubscribe.Qos = subscribeItem.QoS.ToString();
                mqttSubscribe.AutoOn = GetEnabledDisabledString(subscribeItem.AutoON);

                printMQTTTable.LstPrintMQTTSubscribeData.Add(mqttSubscribe);
            }

            // The subscribe column captions are set after the loop. The rows do not use them, so
            // this placement has no effect on the row data.
            printMQTTTable.SubscribeControlLabel = FuncGetMLString("MQTT_SUBSCRIBE_CONTROL_0");   //Added
            printMQTTTable.SubscribeStatusLabel = FuncGetMLString("MQTT_SUBSCRIBE_STATUS_0");   //Added
            printMQTTTable.SubscribeAutoOnLabel = FuncGetMLString("MQTT_AUTO_ON_0");
        }

        /// <summary>
        /// Converts each payload item into a print row and appends it to printPayloadItems. The
        /// caller supplies that list, so the same helper serves both publish and subscribe rows.
        /// </summary>
        private void GetPrintMQTTPayloadData(List<PrintMQTTPayloadData> printPayloadItems, List<MQTTPayloadItem> payloadItems, int TimeZoneID)
        {
            for (int j = 0; j < payloadItems.Count; ++j)
            {
                PrintMQTTPayloadData publishPayloadData = new PrintMQTTPayloadData();

                publishPayloadData.PayloadID = payloadItems[j].Identifier.ToString();
                // The ID caption joins the localized ID word, a space and the identifier. For
                // example, identifier 3 gives the ID text followed by " 3".
                publishPayloadData.PayloadIDLabel = FuncGetMLString("MQTT_ID_0") + " " + publishPayloadData.PayloadID;

                publishPayloadData.PayloadName = payloadItems[j].Name;
                publishPayloadData.PayloadFormat = PayloadFromat(payloadItems[j].Format);
                publishPayloadData.PayloadDataType = FuncPayloadDataType(payloadItems[j].DataType);
                // Timestamp payloads are rendered with DateTime.Now, read separately for each
                // item. Sample timestamps therefore show the printing time, and two rows may
                // differ slightly.
                publishPayloadData.PayloadData = PayloadData(payloadItems[j], DateTime.Now, TimeZoneID);

                printPayloadItems.Add(publishPayloadData);
            }
        }

        /// <summary>
        /// Builds one print row per SparkPlugB device-tag setting, each with its own metrics block,
        /// and appends these rows to the list owned by MQTTDeviceTagSettingsData.
        /// </summary>
        private void GetDeviceTagSettings(PrintMQTTTable printMQTTTable, MQTTTable mqttTable, int TimeZoneID)
        {
            // The localized caption uses a doubled ampersand, which is collapsed to a single one
            // for the printout.
            printMQTTTable.MQTTDeviceTagSettingsData.DeviceTagSettingsLabel = FuncGetMLString("MQTT_SPARKPLUGB_DEVICE_TAG_SETTING_0").Replace("&&", "&");
            printMQTTTable.MQTTDeviceTagSettingsData.UseAliasLabel = FuncGetOutputCheckboxString(mqttTable.DeviceTagSettings.UseAlias, "MQTT_SPARKPLUGB_USE_ALIAS_0");

            for (int i = 0; i < mqttTable.DeviceTagSettings.DeviceTagSettingItems.Count; i++)
            {
                var mqttDeviceTagSettingItem = mqttTable.DeviceTagSettings.DeviceTagSettingItems[i];
                PrintMQTTDeviceTagSettingItemData mqttDeviceTagSetting = new PrintMQTTDeviceTagSettingItemData();

                mqttDeviceTagSetting.ItemNumberLabel = string.Format("{0}{1}", "#", i + 1);

                // The first entry is always captioned as the edge node and every later entry as a
                // device. List order therefore decides which setting prints as the edge node.
                mqttDeviceTagSetting.TopicLabel = i == 0 ? FuncGetMLString("MQTT_SPARKPLUGB_EDGE_NODE_ID_1") : FuncGetMLString("MQTT_SPARKPLUGB_DEVICE_0");
                mqttDeviceTagSetting.Topic = mqttDeviceTagSettingItem.DeviceData.Text;

                PrintMQTTMetricsData printMQTTMetricsData = new PrintMQTTMetricsData();
                printMQTTMetricsData.MetricsTitleLabel = FuncGetMLString("MQTT_SPARKPLUGB_METRICS_0");

                for (int j = 0; j < mqttDeviceTagSettingItem.MetricsData.PayloadItems.Count; j++)
                {
                    // Every payload item in a metrics list must be an MQTTMetricItem; any other
                    // payload type makes this cast throw InvalidCastException.
                    MQTTMetricItem mqttDeviceTagMetricItem = (MQTTMetricItem)mqttDeviceTagSettingItem.MetricsData.PayloadItems[j];
                    PrintMQTTMetricItem printMQTTMetricItem = new PrintMQTTMetricItem();

                    printMQTTMetricItem.PayloadID = mqttDeviceTagMetricItem.Identifier.ToString();
                    // The localized MQTT_ID_1 text is used as a format string. If it has no {0},
                    // the identifier does not appear in the caption.
                    printMQTTMetricItem.PayloadIDLabel = string.Format(FuncGetMLString("MQTT_ID_1"), mqttDeviceTagMetricItem.Identifier.ToString());

                    printMQTTMetricItem.NameLabel = FuncGetMLString("MQTT_NAME_1");
                    printMQTTMetricItem.PayloadName = mqttDeviceTagMetricItem.Name;

                    printMQTTMetricItem.FormatLabel = FuncGetMLString("MQTT_FORMAT_0");

                    printMQTTMetricItem.PayloadFormat = MetricFormat(mqttDeviceTagMetricItem.Format);

                    printMQTTMetricItem.DataTypeLabel = FuncGetMLString("MQTT_DATATYPE_1");
                    printMQTTMetricItem.PayloadDataType = FuncPayloadDataType(mqttDeviceTagMetricItem.DataType);

                    printMQTTMetricItem.DataLabel = FuncGetMLString("MQTT_FORMAT_VALUE_0");
                    // Passing true makes PayloadData read the metric's ItemValue.FixedDeviceData
                    // instead of the plain payload value.
                    printMQTTMetricItem.PayloadData = PayloadData(mqttDeviceTagMetricItem, DateTime.Now, TimeZoneID, true);

                    printMQTTMetricItem.SendReceiveLabel = FuncGetMLString("MQTT_SPARKPLUGB_SEND_RECIVE_0");
                    // Send/receive and transient texts are only filled for metrics in Value
                    // format. Folder (Object) metrics keep their default values for these two
                    // fields.
                    if (mqttDeviceTagMetricItem.Format == MQTTPayloadItem.PayloadFormat.Value)
                    {
                        printMQTTMetricItem.SendReceive = mqttDeviceTagMetricItem.SendRecive == 0 ? FuncGetMLString("MQTT_SPARKPLUGB_SEND_ONLY_0") : FuncGetMLString("MQTT_SPARKPLUGB_SEND_AND_RECIVE_0");
                    }

                    printMQTTMetricItem.IsTransientLabel = FuncGetMLString("MQTT_SPARKPLUGB_IS_TRANSIENT_0");
                    if (mqttDeviceTagMetricItem.Format == MQTTPayloadItem.PayloadFormat.Value)
                    {
                        printMQTTMetricItem.IsTransient = mqttDeviceTagMetricItem.IsTransient ? FuncGetMLString("MQTT_SPARKPLUGB_TRANSIENT_TRUE_0") : FuncGetMLString("MQTT_SPARKPLUGB_TRANSIENT_FALSE_0");
                    }

                    printMQTTMetricsData.LstPrintMQTTMetricItem.Add(printMQTTMetricItem);
                }

                printMQTTMetricsData.MiniMonitorCycleLabel = FuncGetMLString("MQTT_SPARKPLUGB_MINIMUM_CYCLE_1");
                printMQTTMetricsData.MiniMonitorCycle = mqttDeviceTagSettingItem.MetricsData.MiniMonitorCycle.ToString();

                printMQTTMetricsData.WriteCurrentMonitorCycleLabel = FuncGetOutputCheckboxString(mqttDeviceTagSettingItem.MetricsData.UseCurrMonitorCycle, "MQTT_SPARKPLUGB_CURRENT_CYCLE_1");
                // The current monitor cycle row is only filled when that option is on. Its value
                // is an allocation number converted to a tag name.
                if (mqttDeviceTagSettingItem.MetricsData.UseCurrMonitorCycle)
                {
                    printMQTTMetricsData.CurrentMonitorCycleLabel = FuncGetMLString("MQTT_SPARKPLUGB_CURRENT_CYCLE_2");
                    printMQTTMetricsData.CurrentMonitorCycle = MQTT.MQTTManager.Instance.FuncConvertToTAGNameFromAllocationNo(mqttDeviceTagSettingItem.MetricsData.CurrMonitorCycle);
                }

                printMQTTMetricsData.DelayCycleLabel = FuncGetMLString("MQTT_SPARKPLUGB_TRANS_DELAY_CYCLE_1");
                printMQTTMetricsData.DelayCycle = mqttDeviceTagSettingItem.MetricsData.TransDelayCycle.ToString();

                mqttDeviceTagSetting.MetricsData = printMQTTMetricsData;

                mqttDeviceTagSetting.OnlineControlLabel = FuncGetMLString("MQTT_SPARKPLUGB_ONLINE_CONTROL_0");
                mqttDeviceTagSetting.OnlineControl = MQTT.MQTTManager.Instance.FuncConvertToTAGNameFromAllocationNo(mqttDeviceTagSettingItem.OnlineControl);

                mqttDeviceTagSetting.AutoOnLabel = FuncGetMLString("MQTT_SPARKPLUGB_AUTO_ON_0");
                mqttDeviceTagSetting.AutoOn = GetEnabledDisabledString(mqttDeviceTagSettingItem.AutoOn);

                mqttDeviceTagSetting.OnlineStatusLabel = FuncGetMLString("MQTT_SPARKPLUGB_STATUS_0");
                mqttDeviceTagSetting.OnlineStatus = MQTT.MQTTManager.Instance.FuncConvertToTAGNameFromAllocationNo(mqttDeviceTagSettingItem.Status);

                printMQTTTable.MQTTDeviceTagSettingsData.LstPrintMQTTDeviceTagSettingItemData.Add(mqttDeviceTagSetting);
            }
        }

        /// <summary>
        /// Both localized texts are looked up on every call, even though only one of them is
        /// returned.
        /// </summary>
        private string GetEnabledDisabledString(bool isEnabled)
        {
            string disabled = FuncGetMLString("IDS_DISABLED");
            string enabled = FuncGetMLString("IDS_ENABLED");

            if (isEnabled)
            {
                return enabled;
            }
            return disabled;
        }

        /// <summary>
        /// Returns the localized imported or not-imported text. As with the enabled/disabled
        /// helper, both strings are looked up first.
        /// </summary>
        private string GetImportedOrNotString(bool isImported)
        {
            string imported = FuncGetMLString("MQTT_IMPORTED_0");
            string notImported = FuncGetMLString("MQTT_NOT_IMPORTED_0");

            if (isImported == true)
            {
                return imported;
            }
            return notImported;
        }

        /// <summary>
        /// Fills two radio captions, with the selected one marked by the radio delegate. It then
        /// blanks the value of the option that was not chosen, so a stale host name or IP address
        /// does not print.
        /// </summary>
        private void SetHostName(PrintMQTTTable printMQTTTable)
        {
            printMQTTTable.HostNameLabel = FuncGetOutputRadioString((printMQTTTable.Format == MQTTBasicSettings.EndpointFormat.Hostname), "MQTT_HOST_NAME_0");
            printMQTTTable.IPAddressLabel = FuncGetOutputRadioString((printMQTTTable.Format == MQTTBasicSettings.EndpointFormat.IPAddress), "MQTT_IP_ADDRESS_0");

            // Only the IPAddress and Hostname formats clear a field. Any other format value leaves
            // both HostName and IPAddress as mapped.
            switch (printMQTTTable.Format)
            {
                case GartaVan.MQTT.DataClasses.MQTTBasicSettings.EndpointFormat.IPAddress:
                    printMQTTTable.HostName = string.Empty;
                    break;
                case GartaVan.MQTT.DataClasses.MQTTBasicSettings.EndpointFormat.Hostname:
                    printMQTTTable.IPAddress = string.Empty;
                    break;
            }
        }

        /// <summary>
        /// OBMELIO address gives localized text, a data-register type gives a converted tag name,
        /// and any other type, such as text, returns the stored client ID unchanged.
        /// </summary>
        private string GetClientIDValue(MQTTBasicSettings.ClientIDTypes clientIDTypes, string clientID)
        {
            string clientIDText = clientID;

            if (clientIDTypes == MQTTBasicSettings.ClientIDTypes.OBMELIOAddress)
            {
                clientIDText = FuncGetMLString("MQTT_OBMELIO_ADDRESS_0");
                // The OBMELIO address text is the localized string with every colon removed.
                clientIDText = clientIDText.Replace(":", string.Empty);
            }
            else if (clientIDTypes == MQTTBasicSettings.ClientIDTypes.DataRegister)
            {
                // The stored client ID is treated as an allocation number and converted to its tag
                // name.
                clientIDText = MQTT.MQTTManager.Instance.FuncConvertToTAGNameFromAllocationNo(clientIDText);
            }

            return clientIDText;
        }

        /// <summary>
        /// specify the output format of PayloadFormat
        /// </summary>
        /// <param name="format"></param>
        /// <returns></returns>
        public static string PayloadFromat(MQTTPayloadItem.PayloadFormat format)
        {
            string PayloadFormat = string.Empty;
            // Object and Array have their own texts. Value and any unrecognized format both use
            // the value text.
            switch (format)
            {
                case MQTTPayloadItem.PayloadFormat.Object:
                    // This reads the static instance field, so it needs the singleton already
                    // created and FuncGetMLString assigned.
                    PayloadFormat = instance.FuncGetMLString("MQTT_FORMAT_OBJECT_1");
                    break;
                case MQTTPayloadItem.PayloadFormat.Array:
                    PayloadFormat = instance.FuncGetMLString("MQTT_FORMAT_ARRAY_1");
                    break;
                case MQTTPayloadItem.PayloadFormat.Value:
                default:
                    PayloadFormat = instance.FuncGetMLString("MQTT_FORMAT_VALUE_0");
                    break;
            }
            return PayloadFormat;
        }

        /// <summary>
        /// MetricFormat
        /// </summary>
        /// <param name="format"></param>
        /// <returns></returns>
        public static string MetricFormat(MQTTPayloadItem.PayloadFormat format)
        {
            string PayloadFormat = string.Empty;
            // Only Object is shown as a folder. Value, Array and any other format all print as a
            // metric.
            switch (format)
            {
                case MQTTPayloadItem.PayloadFormat.Object:
                    PayloadFormat = instance.FuncGetMLString("MQTT_SPARKPLUGB_FOLDER_0");
                    break;
                case MQTTPayloadItem.PayloadFormat.Value:
                default:
                    PayloadFormat = instance.FuncGetMLString("MQTT_SPARKPLUGB_METRIC_0");
                    break;

            }

            return PayloadFormat;
        }

        /// <summary>
        /// format payload data
        /// </summary>
        /// <param name="payloadItem"></param>
        /// <param name="datetime"></param>
        /// <param name="commonTimeZone"></param>
        /// <param name="isSparkPlugB"></param>
        /// <returns></returns>
        public static string PayloadData(MQTTPayloadItem payloadItem, DateTime datetime, int commonTimeZone, bool isSparkPlugB = false)
        {
            string payloadData;
            // SparkPlugB metrics keep their value inside ItemValue, and other payload items use
            // FixedValueOrDevice. For a SparkPlugB call, the item must therefore be an
            // MQTTMetricItem, or the cast throws.
            payloadData = isSparkPlugB == true ? ((MQTTMetricItem)payloadItem).ItemValue.FixedDeviceData : payloadItem.FixedValueOrDevice;

            if (payloadItem.DataType == MQTTPayloadItem.PayloadDataType.Timestamp)
            {
                // A timestamp setting is a comma-separated list. Field 0 is a time-zone number
                // divided by 4 with integer division, fields 1 and 2 name the format and unit enum
                // members, and an optional field 3 of "1" switches to the common time zone. For
                // example, "36,F,U,0" gives 36 / 4 = 9, and "-18,..." gives -4.
                string[] timestampData = payloadData.Split(',');
                int timezone = int.Parse(timestampData[0]) / 4;
                // If field 3 is missing or is anything other than "1", the zone from field 0 is
                // kept. Fewer than three fields makes the indexing below throw, and a non-numeric
                // field 0 makes int.Parse throw.
                if (timestampData.Length >= 4 && timestampData[3] == "1")
                {
                    timezone = commonTimeZone / 4;
                }
                // Enum.Parse accepts either a member name or a numeric string. An unknown name
                // throws, so the stored fields must match the enum names exactly, including case.
                payloadData = CommonGlobalFunctions.PayloadFormatTimestamp(timezone, (MQTTPayloadData.Timestamp.Format)Enum.Parse(typeof(MQTTPayloadData.Timestamp.Format), timestampData[1]), (MQTTPayloadData.Timestamp.Unit)Enum.Parse(typeof(MQTTPayloadData.Timestamp.Unit), timestampData[2]), datetime);
            }
            else if (payloadItem.DataFormat == MQTTPayloadItem.PayloadDataFormat.Device)
            {
                payloadData = MQTT.MQTTManager.Instance.FuncConvertAllocationNumber(payloadData);
            }

            return payloadData;
        }
        #endregion
    }
}

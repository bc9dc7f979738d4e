/*
 * Holds one settings record: a serial number, a monitoring device string and two parallel groups,
 * OT and OC. Each group has a check flag, a data type, a storing device, a threshold mode, three
 * UInt32 threshold values, Lvl2 and Lvl3 flags, and threshold and report device strings for each
 * level. Every property is a plain get/set over its private field with no checks, so ranges and
 * the order between levels are left to callers. Clone goes through the copy constructor, which
 * copies each field after the base copy. GetCrossReferenceInformation reads the same 15 device
 * strings into a list, and ValidateDeviceAddress hands each of them by reference to
 * Helper.CheckAndRemoveDeviceAddress.
 */
using System;
using System.Collections.Generic;

using GartaVan.NV4Device;

namespace WindOINV3.CDC
{
    /// <summary>
    /// Overrides Clone and ValidateDeviceAddress from BaseCDC. A field added here must also be
    /// handled in both constructors, and a device string must also go into
    /// GetCrossReferenceInformation and ValidateDeviceAddress.
    /// </summary>
    public class IndividualPMSCDC : BaseCDC
    {
        #region Variables

        /// <summary>
        /// Starts at 1 in the parameterless constructor, not 0. It is not a device string, so
        /// neither the cross-reference list nor device validation reads it.
        /// </summary>
        private int nNumber;
        /// <summary>
        /// Validated with the "BIT_R_RW" category and the flag false, while every threshold and
        /// report device string passes true.
        /// </summary>
        private string strMonitoringDevice;
        // Charactions Storing The Operating Time 1
        private eCheckState eOTMeasureOperatingTime;
        /// <summary>
        /// Checked with the "LKR" category, the same category used for strOCCountDataStoringDevice.
        /// </summary>
        private string strOTTimeDataStoringDevice;
        private eDataType eOTDataType;
        private eCheckState eOTReportOnThresholdValue;
        private eThreshold eOTThreshold;
        /// <summary>
        /// The three OT level values are independent fields that all start at 0, and nothing in
        /// this class requires Lvl1 &lt;= Lvl2 &lt;= Lvl3.
        /// </summary>
        private UInt32 lOTThresholdValueLvl1;
        private UInt32 lOTThresholdValueLvl2;
        private UInt32 lOTThresholdValueLvl3;
        /// <summary>
        /// Only levels 2 and 3 have a check flag in either group, and both start unchecked. Level 1
        /// has no flag field.
        /// </summary>
        private eCheckState eOTThresholdLvl2;
        private eCheckState eOTThresholdLvl3;
        /// <summary>
        /// Each level pairs a threshold device string, validated as "WORD_R_RW", with a report
        /// device string, validated as "BIT_RW".
        /// </summary>
        private string strOTThresholdDeviceLvl1;
        private string strOTThresholdDeviceLvl2;
        private string strOTThresholdDeviceLvl3;
        private string strOTReportDeviceLvl1;
        private string strOTReportDeviceLvl2;
        private string strOTReportDeviceLvl3;
        // Charactions Storing The Operating Count 1
        private eCheckState eOCMeasureOperatingCount;
        /// <summary>
        /// The OC fields mirror the OT fields one for one, with the same defaults in the
        /// constructor and the same categories and flags in validation.
        /// </summary>
        private string strOCCountDataStoringDevice;
        private eDataType eOCDataType;
        private eCheckState eOCReportOnThresholdValue;
        private eThreshold eOCThreshold;
        private UInt32 lOCThresholdValueLvl1;
        private UInt32 lOCThresholdValueLvl2;
        private UInt32 lOCThresholdValueLvl3;
        private eCheckState eOCThresholdLvl2;
        private eCheckState eOCThresholdLvl3;
        private string strOCThresholdDeviceLvl1;
        private string strOCThresholdDeviceLvl2;
        private string strOCThresholdDeviceLvl3;
        private string strOCReportDeviceLvl1;
        private string strOCReportDeviceLvl2;
        private string strOCReportDeviceLvl3;

        #endregion Variables

        #region Get…Set…メソッド

        /// <summary>
        /// PM Specified Serial No.
        /// </summary>
        public int Number
        {
            get
            {
                return this.nNumber;
            }
            set
            {
                this.nNumber = value;
            }
        }

        /// <summary>
        /// Monitoring Device
        /// </summary>
        [WNVDeviceAttribute("Support Device")]
        public string StringMonitoringDevice
        {
            // The WNVDeviceAttribute marks this as a device string. The same attribute sits on
            // each of the 15 string properties and on none of the enum or number properties.
            get
            {
                return this.strMonitoringDevice;
            }
            set
            {
                // Any string, null included, is stored unchanged. A null here would come out as a
                // null entry in the cross-reference list.
                this.strMonitoringDevice = value;
            }
        }

        /// <summary>
        /// Storing device for Operating Time 1
        /// </summary>
        [WNVDeviceAttribute("Support Device")]
        public string stringOTTimeDataStoringDevice
        {
            get
            {
                return this.strOTTimeDataStoringDevice;
            }
            set
            {
                // The setter writes the field that ValidateDeviceAddress later passes by ref, so a
                // value set here can be rewritten by that validation.
                this.strOTTimeDataStoringDevice = value;
            }
        }

        /// <summary>
        /// Measure Operating Time 1
        /// </summary>
        public eCheckState eOTMeasureOperatingTimee
        {
            get
            {
                // Nothing in this class reads this property. The constructors work on the field
                // directly, and the property name differs from the field only by the trailing e.
                return this.eOTMeasureOperatingTime;
            }
            set
            {
                this.eOTMeasureOperatingTime = value;
            }
        }

        /// <summary>
        /// Report On Threshold Value of the operating time 1
        /// </summary>
        public eCheckState eOTReportOnThresholdValuee
        {
            get
            {
                return this.eOTReportOnThresholdValue;
            }
            set
            {
                // Starts unchecked. Changing it does not touch the threshold values or the
                // threshold and report device strings.
                this.eOTReportOnThresholdValue = value;
            }
        }

        /// <summary>
        /// Data type for Operating Time 1
        /// </summary>
        public eDataType eOTDataTypee
        {
            get
            {
                return this.eOTDataType;
            }
            set
            {
                // Both groups start with E_DT_BIN16_PLUS. Any eDataType value is accepted here.
                this.eOTDataType = value;
            }
        }

        /// <summary>
        /// Operating Time 1 Threshold
        /// </summary>
        public eThreshold eOTThresholde
        {
            get
            {
                return this.eOTThreshold;
            }
            set
            {
                // Starts as E_THRESHOLD_VALUE. The setter does not check the new mode against the
                // three level values.
                this.eOTThreshold = value;
            }
        }

        /// <summary>
        /// Operating Time 1 Threshold Value Lvl 1
        /// </summary>
        public UInt32 OTThresholdValueLvl1
        {
            get
            {
                return this.lOTThresholdValueLvl1;
            }
            set
            {
                // Accepts the full UInt32 range, 0 to 4294967295, with no clamping and no
                // comparison to the other two levels.
                this.lOTThresholdValueLvl1 = value;
            }
        }

        /// <summary>
        /// Operating Time 1 Threshold Value Lvl 2
        /// </summary>
        public UInt32 OTThresholdValueLvl2
        {
            get
            {
                return this.lOTThresholdValueLvl2;
            }
            set
            {
                // Stored even while eOTThresholdLvl2e is unchecked. The flag and the value are
                // kept apart and neither one resets the other.
                this.lOTThresholdValueLvl2 = value;
            }
        }

        /// <summary>
        /// Operating Time 1 Threshold Value Lvl 3
        /// </summary>
        public UInt32 OTThresholdValueLvl3
        {
            get
            {
                return this.lOTThresholdValueLvl3;
            }
            set
            {
                this.lOTThresholdValueLvl3 = value;
            }
        }

        /// <summary>
        /// Operating Time 1 Threshold Lvl 2
        /// </summary>
        public eCheckState eOTThresholdLvl2e
        {
            get
            {
                return this.eOTThresholdLvl2;
            }
            set
            {
                // Setting the flag leaves OTThresholdValueLvl2 and the Lvl2 device strings as they
                // are.
                this.eOTThresholdLvl2 = value;
            }
        }

        /// <summary>
        /// Operating Time 1 Threshold Lvl 3
        /// </summary>
        public eCheckState eOTThresholdLvl3e
        {
            get
            {
                return this.eOTThresholdLvl3;
            }
            set
            {
                // Unchecking it keeps the stored Lvl3 value and devices, so they survive Clone and
                // still appear in the cross-reference list.
                this.eOTThresholdLvl3 = value;
            }
        }

        /// <summary>
        /// Measure Operating Count 2
        /// </summary>
        public eCheckState eOCMeasureOperatingCounte
        {
            get
            {
                return this.eOCMeasureOperatingCount;
            }
            set
            {
                // Starts unchecked like its OT counterpart. It is independent of the OC threshold
                // and device settings.
                this.eOCMeasureOperatingCount = value;
            }
        }

        /// <summary>
        /// Data type for Operating Count 2
        /// </summary>
        public eDataType eOCDataTypee
        {
            get
            {
                return this.eOCDataType;
            }
            set
            {
                this.eOCDataType = value;
            }
        }

        /// <summary>
        /// Report On Threshold Value of the operation count 2
        /// </summary>
        public eCheckState eOCReportOnThresholdValuee
        {
            get
            {
                return this.eOCReportOnThresholdValue;
            }
            set
            {
                // Independent of eOCMeasureOperatingCounte. The setters let this be checked while
                // measuring is unchecked.
                this.eOCReportOnThresholdValue = value;
            }
        }

        /// <summary>
        /// Operating Count 2 Threshold
        /// </summary>
        public eThreshold eOCThresholde
        {
            get
            {
                return this.eOCThreshold;
            }
            set
            {
                // Starts as E_THRESHOLD_VALUE, the same default as the OT group.
                this.eOCThreshold = value;
            }
        }

        /// <summary>
        /// Operating Count 2 Threshold Value Lvl 1
        /// </summary>
        public UInt32 OCThresholdValueLvl1
        {
            get
            {
                return this.lOCThresholdValueLvl1;
            }
            set
            {
                // Plain UInt32 storage with no ordering against OCThresholdValueLvl2 or Lvl3.
                // Equal or reversed values are kept as given.
                this.lOCThresholdValueLvl1 = value;
            }
        }

        /// <summary>
        /// Operating Count 2 Threshold Value Lvl 2
        /// </summary>
        public UInt32 OCThresholdValueLvl2
        {
            get
            {
                return this.lOCThresholdValueLvl2;
            }
            set
            {
                this.lOCThresholdValueLvl2 = value;
            }
        }

        /// <summary>
        /// Operating Count 2 Threshold Value Lvl 3
        /// </summary>
        public UInt32 OCThresholdValueLvl3
        {
            get
            {
                return this.lOCThresholdValueLvl3;
            }
            set
            {
                this.lOCThresholdValueLvl3 = value;
            }
        }

        /// <summary>
        /// Operating Count 2 Threshold Lvl 2
        /// </summary>
        public eCheckState eOCThresholdLvl2e
        {
            get
            {
                return this.eOCThresholdLvl2;
            }
            set
            {
                // Starts unchecked and is copied as is by the copy constructor.
                this.eOCThresholdLvl2 = value;
            }
        }

        /// <summary>
        /// Operating Count 2 Threshold Lvl 3
        /// </summary>
        public eCheckState eOCThresholdLvl3e
        {
            get
            {
                return this.eOCThresholdLvl3;
            }
            set
            {
                this.eOCThresholdLvl3 = value;
            }
        }

        /// <summary>
        /// Devcie when Operating Time 1 Threshold Lvl 2
        /// </summary>
        [WNVDeviceAttribute("Support Device")]
        public string stringOTThresholdDeviceLvl2
        {
            get
            {
                // Declared before the Lvl1 device, and GetCrossReferenceInformation follows this
                // declaration order, so the OT threshold devices come out as Lvl2, Lvl1, Lvl3.
                return this.strOTThresholdDeviceLvl2;
            }
            set
            {
                this.strOTThresholdDeviceLvl2 = value;
            }
        }

        /// <summary>
        /// Devcie when Operating Time 1 Threshold Lvl 1
        /// </summary>
        [WNVDeviceAttribute("Support Device")]
        public string stringOTThresholdDeviceLvl1
        {
            get
            {
                return this.strOTThresholdDeviceLvl1;
            }
            set
            {
                // Validated as "WORD_R_RW" with the flag true, the same as the other five
                // threshold device strings.
                this.strOTThresholdDeviceLvl1 = value;
            }
        }

        /// <summary>
        /// Devcie when Operating Time 1 Threshold Lvl 3
        /// </summary>
        [WNVDeviceAttribute("Support Device")]
        public string stringOTThresholdDeviceLvl3
        {
            get
            {
                return this.strOTThresholdDeviceLvl3;
            }
            set
            {
                this.strOTThresholdDeviceLvl3 = value;
            }
        }

        /// <summary>
        /// Devcie when Operating Time 1 Threshold Over Quit Lvl 1
        /// </summary>
        [WNVDeviceAttribute("Support Device")]
        public string stringOTReportDeviceLvl1
        {
            get
            {
                // Each report device string is validated as "BIT_RW" with the flag true.
                return this.strOTReportDeviceLvl1;
            }
            set
            {
                this.strOTReportDeviceLvl1 = value;
            }
        }

        /// <summary>
        /// Devcie when Operating Time 1 Threshold Over Quit Lvl 2
        /// </summary>
        [WNVDeviceAttribute("Support Device")]
        public string stringOTReportDeviceLvl2
        {
            get
            {
                return this.strOTReportDeviceLvl2;
            }
            set
            {
                this.strOTReportDeviceLvl2 = value;
            }
        }

        /// <summary>
        /// Devcie when Operating Time 1 Threshold Over Quit Lvl 3
        /// </summary>
        [WNVDeviceAttribute("Support Device")]
        public string stringOTReportDeviceLvl3
        {
            get
            {
                return this.strOTReportDeviceLvl3;
            }
            set
            {
                this.strOTReportDeviceLvl3 = value;
            }
        }

        /// <summary>
        /// Storing device for Operating Count 2
        /// </summary>
        [WNVDeviceAttribute("Support Device")]
        public string stringOCCountDataStoringDevice
        {
            get
            {
                // Declared among the OC properties. Like the OT storing device it is checked with
                // "LKR" and the flag false.
                return this.strOCCountDataStoringDevice;
            }
            set
            {
                this.strOCCountDataStoringDevice = value;
            }
        }

        /// <summary>
        /// Devcie when Operating Count 1 Threshold Lvl 1
        /// </summary>
        [WNVDeviceAttribute("Support Device")]
        public string stringOCThresholdDeviceLvl1
        {
            get
            {
                return this.strOCThresholdDeviceLvl1;
            }
            set
            {
                // The OC device properties keep level order 1, 2, 3 here and in the
                // cross-reference list.
                this.strOCThresholdDeviceLvl1 = value;
            }
        }

        /// <summary>
        /// Devcie when Operating Count 1 Threshold Lvl 2
        /// </summary>
        [WNVDeviceAttribute("Support Device")]
        public string stringOCThresholdDeviceLvl2
        {
            get
            {
                return this.strOCThresholdDeviceLvl2;
            }
            set
            {
                this.strOCThresholdDeviceLvl2 = value;
            }
        }

        /// <summary>
        /// Devcie when Operating Count 1 Threshold Lvl 3
        /// </summary>
        [WNVDeviceAttribute("Support Device")]
        public string stringOCThresholdDeviceLvl3
        {
            get
            {
                return this.strOCThresholdDeviceLvl3;
            }
            set
            {
                this.strOCThresholdDeviceLvl3 = value;
            }
        }

        /// <summary>
        /// Devcie when Operating Count 1 Threshold Over Quit Lvl 1
        /// </summary>
        [WNVDeviceAttribute("Support Device")]
        public string stringOCReportDeviceLvl1
        {
            get
            {
                return this.strOCReportDeviceLvl1;
            }
            set
            {
                // Starts as an empty string and is copied by reference like every other string
                // field, which is harmless because strings are immutable.
                this.strOCReportDeviceLvl1 = value;
            }
        }

        /// <summary>
        /// Devcie when Operating Count 1 Threshold Over Quit Lvl 2
        /// </summary>
        [WNVDeviceAttribute("Support Device")]
        public string stringOCReportDeviceLvl2
        {
            get
            {
                return this.strOCReportDeviceLvl2;
            }
            set
            {
                this.strOCReportDeviceLvl2 = value;
            }
        }

        /// <summary>
        /// Devcie when Operating Count 1 Threshold Over Quit Lvl 3
        /// </summary>
        [WNVDeviceAttribute("Support Device")]
        public string stringOCReportDeviceLvl3
        {
            get
            {
                return this.strOCReportDeviceLvl3;
            }
            set
            {
                this.strOCReportDeviceLvl3 = value;
            }
        }

        #endregion Get…Set…メソッド

        #region 初期化
        /// <summary>
        /// Structure
        /// </summary>
        public IndividualPMSCDC()
        {
            // The serial number starts at 1. Every string field starts as an empty string, not
            // null, so a fresh instance gives 15 empty entries from GetCrossReferenceInformation.
            this.nNumber = 1;
            this.strMonitoringDevice = "";
            this.eOTMeasureOperatingTime = eCheckState.E_UNCHECKED;
            this.eOTDataType = eDataType.E_DT_BIN16_PLUS;
            this.strOTTimeDataStoringDevice = "";
            this.eOTReportOnThresholdValue = eCheckState.E_UNCHECKED;
            // The enum and number fields of both groups get the same defaults, so a new record has
            // OT and OC in matching states.
            this.eOTThreshold = eThreshold.E_THRESHOLD_VALUE;
            this.lOTThresholdValueLvl1 = 0;
            this.lOTThresholdValueLvl2 = 0;
            this.lOTThresholdValueLvl3 = 0;
            this.eOTThresholdLvl2 = eCheckState.E_UNCHECKED;
            this.eOTThresholdLvl3 = eCheckState.E_UNCHECKED;
            this.strOTThresholdDeviceLvl1 = "";
            this.strOTThresholdDeviceLvl2 = "";
            this.strOTThresholdDeviceLvl3 = "";
            this.strOTReportDeviceLvl1 = "";
            this.strOTReportDeviceLvl2 = "";
            this.strOTReportDeviceLvl3 = "";
            this.eOCMeasureOperatingCount = eCheckState.E_UNCHECKED;
            this.eOCDataType = eDataType.E_DT_BIN16_PLUS;
            this.eOCReportOnThresholdValue = eCheckState.E_UNCHECKED;
            this.eOCThreshold = eThreshold.E_THRESHOLD_VALUE;
            this.strOCCountDataStoringDevice = "";
            this.lOCThresholdValueLvl1 = 0;
            this.lOCThresholdValueLvl2 = 0;
            this.lOCThresholdValueLvl3 = 0;
            this.eOCThresholdLvl2 = eCheckState.E_UNCHECKED;
            this.eOCThresholdLvl3 = eCheckState.E_UNCHECKED;
            this.strOCThresholdDeviceLvl1 = "";
            this.strOCThresholdDeviceLvl2 = "";
            this.strOCThresholdDeviceLvl3 = "";
            this.strOCReportDeviceLvl1 = "";
            this.strOCReportDeviceLvl2 = "";
            this.strOCReportDeviceLvl3 = "";
        }

        /// <summary>
        /// Copy constructor
        /// </summary>
        /// <param name="individualPMSCDC"></param>
        public IndividualPMSCDC(IndividualPMSCDC individualPMSCDC) : base(individualPMSCDC)
        {
            // The source must not be null, since base(individualPMSCDC) runs first and then every
            // field is read from it. The fields copied are immutable strings, enums and UInt32
            // values, so this copy shares no changeable state with the source.
            this.nNumber = individualPMSCDC.nNumber;
            this.strMonitoringDevice = individualPMSCDC.strMonitoringDevice;
            this.eOTMeasureOperatingTime = individualPMSCDC.eOTMeasureOperatingTime;
            this.eOTDataType = individualPMSCDC.eOTDataType;
            this.strOTTimeDataStoringDevice = individualPMSCDC.strOTTimeDataStoringDevice;
            this.eOTReportOnThresholdValue = individualPMSCDC.eOTReportOnThresholdValue;
            this.eOTThreshold = individualPMSCDC.eOTThreshold;
            this.lOTThresholdValueLvl1 = individualPMSCDC.lOTThresholdValueLvl1;
            this.lOTThresholdValueLvl2 = individualPMSCDC.lOTThresholdValueLvl2;
            this.lOTThresholdValueLvl3 = individualPMSCDC.lOTThresholdValueLvl3;
            this.eOTThresholdLvl2 = individualPMSCDC.eOTThresholdLvl2;
            this.eOTThresholdLvl3 = individualPMSCDC.eOTThresholdLvl3;
            this.strOTThresholdDeviceLvl1 = individualPMSCDC.strOTThresholdDeviceLvl1;
            this.strOTThresholdDeviceLvl2 = individualPMSCDC.strOTThresholdDeviceLvl2;
            this.strOTThresholdDeviceLvl3 = individualPMSCDC.strOTThresholdDeviceLvl3;
            this.strOTReportDeviceLvl1 = individualPMSCDC.strOTReportDeviceLvl1;
            this.strOTReportDeviceLvl2 = individualPMSCDC.strOTReportDeviceLvl2;
            this.strOTReportDeviceLvl3 = individualPMSCDC.strOTReportDeviceLvl3;
            this.eOCMeasureOperatingCount = individualPMSCDC.eOCMeasureOperatingCount;
            this.strOCCountDataStoringDevice = individualPMSCDC.strOCCountDataStoringDevice;
            this.eOCDataType = individualPMSCDC.eOCDataType;
            this.eOCReportOnThresholdValue = individualPMSCDC.eOCReportOnThresholdValue;
            this.eOCThreshold = individualPMSCDC.eOCThreshold;
            this.lOCThresholdValueLvl1 = individualPMSCDC.lOCThresholdValueLvl1;
            this.lOCThresholdValueLvl2 = individualPMSCDC.lOCThresholdValueLvl2;
            this.lOCThresholdValueLvl3 = individualPMSCDC.lOCThresholdValueLvl3;
            this.eOCThresholdLvl2 = individualPMSCDC.eOCThresholdLvl2;
            this.eOCThresholdLvl3 = individualPMSCDC.eOCThresholdLvl3;
            this.strOCThresholdDeviceLvl1 = individualPMSCDC.strOCThresholdDeviceLvl1;
            this.strOCThresholdDeviceLvl2 = individualPMSCDC.strOCThresholdDeviceLvl2;
            this.strOCThresholdDeviceLvl3 = individualPMSCDC.strOCThresholdDeviceLvl3;
            this.strOCReportDeviceLvl1 = individualPMSCDC.strOCReportDeviceLvl1;
            this.strOCReportDeviceLvl2 = individualPMSCDC.strOCReportDeviceLvl2;
            this.strOCReportDeviceLvl3 = individualPMSCDC.strOCReportDeviceLvl3;
        }

        /// <summary>
        /// Copy
        /// </summary>
        /// <returns></returns>
        public override Object Clone()
        {
            // Returns the copy as Object to match the overridden signature, so callers cast it
            // back to IndividualPMSCDC.
            return new IndividualPMSCDC(this);
        }
        #endregion 初期化

        #region Reflection

        /// <summary>
        /// Gets the cross reference infomation. （1Allocation information of the intermediate file）
        /// </summary>
        public List<string> GetCrossReferenceInformation()
        {
            // Builds a new list on each call, so changing the list leaves the object unchanged.
            // All 15 device strings appear once, empty ones included, and reading through the
            // properties gives the same values as the fields.
            return new List<string>()
            {
                this.StringMonitoringDevice
                ,this.stringOTTimeDataStoringDevice
                ,this.stringOTThresholdDeviceLvl2
                ,this.stringOTThresholdDeviceLvl1
                ,this.stringOTThresholdDeviceLvl3
                ,this.stringOTReportDeviceLvl1
                ,this.stringOTReportDeviceLvl2
                ,this.stringOTReportDeviceLvl3
                ,this.stringOCCountDataStoringDevice
                ,this.stringOCThresholdDeviceLvl1
                ,this.stringOCThresholdDeviceLvl2
                ,this.stringOCThresholdDeviceLvl3
                ,this.stringOCReportDeviceLvl1
                ,this.stringOCReportDeviceLvl2
                ,this.stringOCReportDeviceLvl3
            };
        }

        #endregion Reflection

        #region ValidateDevice

        /// <summary>
        /// Verify the data of the device that holds the struture.
        /// </summary>
        /// <remarks>
        /// Target: structure members of string values that arecompatible with the device type
        /// Operation: remove the device code. If it is not compatible, make an empty string
        /// </remarks>
        /// <param name="validateInfo">Verification device information</param>
        public override void ValidateDeviceAddress(ValidateDeviceInformation validateInfo)
        {
            // Each field is passed by ref so the helper can replace the stored string in place. A
            // property cannot be a ref argument, which is why the fields are used here.
            Helper.CheckAndRemoveDeviceAddress(ref this.strMonitoringDevice, "BIT_R_RW", validateInfo, false);
            // Both storing devices, OT here and OC on the next line, share the "LKR" category and
            // the flag false.
            Helper.CheckAndRemoveDeviceAddress(ref this.strOTTimeDataStoringDevice, "LKR", validateInfo, false);
            Helper.CheckAndRemoveDeviceAddress(ref this.strOCCountDataStoringDevice, "LKR", validateInfo, false);

            // The three OT threshold devices all use "WORD_R_RW" with the flag true, whatever
            // eOTThresholdLvl2e and eOTThresholdLvl3e are set to.
            Helper.CheckAndRemoveDeviceAddress(ref this.strOTThresholdDeviceLvl1, "WORD_R_RW", validateInfo, true);
            Helper.CheckAndRemoveDeviceAddress(ref this.strOTThresholdDeviceLvl2, "WORD_R_RW", validateInfo, true);
            Helper.CheckAndRemoveDeviceAddress(ref this.strOTThresholdDeviceLvl3, "WORD_R_RW", validateInfo, true);

            // The OC threshold devices repeat the OT checks exactly. Each call touches only its
            // own field, so the order of calls has no effect on the results.
            Helper.CheckAndRemoveDeviceAddress(ref this.strOCThresholdDeviceLvl1, "WORD_R_RW", validateInfo, true);
            Helper.CheckAndRemoveDeviceAddress(ref this.strOCThresholdDeviceLvl2, "WORD_R_RW", validateInfo, true);
            Helper.CheckAndRemoveDeviceAddress(ref this.strOCThresholdDeviceLvl3, "WORD_R_RW", validateInfo, true);

            // The OT report devices use "BIT_RW" with the flag true. The check flags are not
            // consulted, so even unused levels are validated.
            Helper.CheckAndRemoveDeviceAddress(ref this.strOTReportDeviceLvl1, "BIT_RW", validateInfo, true);
            Helper.CheckAndRemoveDeviceAddress(ref this.strOTReportDeviceLvl2, "BIT_RW", validateInfo, true);
            Helper.CheckAndRemoveDeviceAddress(ref this.strOTReportDeviceLvl3, "BIT_RW", validateInfo, true);

            // The last three calls cover the OC report devices. Together the calls reach the same
            // 15 strings as GetCrossReferenceInformation, so the two lists must change together.
            Helper.CheckAndRemoveDeviceAddress(ref this.strOCReportDeviceLvl1, "BIT_RW", validateInfo, true);
            Helper.CheckAndRemoveDeviceAddress(ref this.strOCReportDeviceLvl2, "BIT_RW", validateInfo, true);
            Helper.CheckAndRemoveDeviceAddress(ref this.strOCReportDeviceLvl3, "BIT_RW", validateInfo, true);

        }

        #endregion ValidateDevice
    }
}

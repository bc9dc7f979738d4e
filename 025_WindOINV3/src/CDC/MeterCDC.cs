/*
 * Holds the settings of a meter part: meter type, data type, scale minimum and maximum, four limit
 * values, range colours, and for the minimum, the maximum and each limit a mode plus a device
 * string. The default constructor fills in fixed defaults on top of the base part fields. The copy
 * constructor, which Clone calls, lets the base constructor copy the shared part data and then
 * copies every meter field, giving the colour list and the scale struct new instances.
 * GetCrossReferenceInformation and ValidateDeviceAddress each run the base version first and then
 * work over the same set of device strings.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using WindOINV3.Common;
using GartaVan.NV4Device;
using WindLDR.Globals.ResourceManagement;
using CommonMemberClasses = WindOINV3.Common.CommonMemberClasses;

namespace WindOINV3.CDC
{
    [Serializable]
    public class MeterCDC : PartCommonDataCDC
    {
        #region Member Variables

        eMeterType meterType;
        eDataType dataType;
        /// <summary>
        /// Lower end of the scale, 0 by default; the upper end in max defaults to 180.
        /// </summary>
        double min;
        double max;
        eCheckState showRange;
        /// <summary>
        /// Starts at 1 while rangeColors is filled with five entries, so the list length does not
        /// follow this count.
        /// </summary>
        int noOfRanges;
        /// <summary>
        /// One colour per range; the copy constructor gives each copy its own list.
        /// </summary>
        List<Color> rangeColors;
        /// <summary>
        /// Limit values are kept as strings and start empty; each has its own mode and device field
        /// below.
        /// </summary>
        string limit1;
        string limit2;
        string limit3;
        string limit4;
        /// <summary>
        /// Mode for the minimum, paired with minDevice; like the other five mode fields it defaults
        /// to E_VALUE_MINMAX.
        /// </summary>
        eMinMaxMode valueDeviceMode_Min;
        /// <summary>
        /// Kept as a field rather than only behind the property so ValidateDeviceAddress can pass
        /// it by ref to the helper, as with the other device fields.
        /// </summary>
        string minDevice;
        eMinMaxMode valueDeviceMode_Max;
        string maxDevice;
        string limit1Device;
        string limit2Device;
        string limit3Device;
        string limit4Device;
        eMinMaxMode valueDeviceMode_Limit1;
        eMinMaxMode valueDeviceMode_Limit2;
        eMinMaxMode valueDeviceMode_Limit3;
        eMinMaxMode valueDeviceMode_Limit4;

        /// <summary>
        /// Scale page settings; a copy gets a new XScalePageStruct built from the source one.
        /// </summary>
        CommonMemberClasses.XScalePageStruct xScalePageStr;

        #endregion

        #region Properties

        public eMeterType MeterType
        {
            get { return meterType; }
            set { meterType = value; }
        }

        public eDataType DataType
        {
            get { return dataType; }
            set { dataType = value; }
        }

        public double Min
        {
            get { return min; }
            set { min = value; }
        }

        public double Max
        {
            get { return max; }
            set { max = value; }
        }

        public eCheckState ShowRange
        {
            get { return showRange; }
            set { showRange = value; }
        }

        public int NoOfRanges
        {
            get { return noOfRanges; }
            set { noOfRanges = value; }
        }

        public List<Color> RangeColors
        {
            get { return rangeColors; }
            set { rangeColors = value; }
        }

        public string Limit1
        {
            get { return limit1; }
            set { limit1 = value; }
        }

        public string Limit2
        {
            get { return limit2; }
            set { limit2 = value; }
        }

        public string Limit3
        {
            get { return limit3; }
            set { limit3 = value; }
        }

        public string Limit4
        {
            get { return limit4; }
            set { limit4 = value; }
        }

        public eMinMaxMode ValueDeviceMode_Min
        {
            get { return valueDeviceMode_Min; }
            set { valueDeviceMode_Min = value; }
        }
        /// <summary>
        /// Tagged as a support device with the WNVDevice attribute, in the same way as MaxDevice
        /// and the four limit device properties.
        /// </summary>
        [WNVDevice(@"Support Device")]
        public string MinDevice
        {
            get { return minDevice; }
            set { minDevice = value; }
        }

        public eMinMaxMode ValueDeviceMode_Max
        {
            get { return valueDeviceMode_Max; }
            set { valueDeviceMode_Max = value; }
        }
        [WNVDevice(@"Support Device")]
        public string MaxDevice
        {
            get { return maxDevice; }
            set { maxDevice = value; }
        }

        [WNVDevice(@"Support Device")]
        public string Limit1Device
        {
            get { return limit1Device; }
            set { limit1Device = value; }
        }

        [WNVDevice(@"Support Device")]
        public string Limit2Device
        {
            get { return limit2Device; }
            set { limit2Device = value; }
        }

        [WNVDevice(@"Support Device")]
        public string Limit3Device
        {
            get { return limit3Device; }
            set { limit3Device = value; }
        }
        [WNVDevice(@"Support Device")]
        public string Limit4Device
        {
            get { return limit4Device; }
            set { limit4Device = value; }
        }

        public eMinMaxMode ValueDeviceMode_Limit1
        {
            get { return valueDeviceMode_Limit1; }
            set { valueDeviceMode_Limit1 = value; }
        }

        public eMinMaxMode ValueDeviceMode_Limit2
        {
            get { return valueDeviceMode_Limit2; }
            set { valueDeviceMode_Limit2 = value; }
        }

        public eMinMaxMode ValueDeviceMode_Limit3
        {
            get { return valueDeviceMode_Limit3; }
            set { valueDeviceMode_Limit3 = value; }
        }

        public eMinMaxMode ValueDeviceMode_Limit4
        {
            get { return valueDeviceMode_Limit4; }
            set { valueDeviceMode_Limit4 = value; }
        }

        public CommonMemberClasses.XScalePageStruct XScalePageStr
        {
            get { return xScalePageStr; }
            set { xScalePageStr = value; }
        }

        #endregion

        #region Constructor

        /// <summary>
        /// Sets the base part fields first (part name from the resource string, entity type
        /// E_METER, ON delay unchecked, no image), then the meter defaults; DataType and ShowRange
        /// keep their enum default values.
        /// </summary>
        public MeterCDC()
            //Constructor Called : 6th December. To resolve the deserialise error
        {
            PartName = XMLResourceManager.Default.GetMLString("WNV_METER_DEFAULT_PART_NAME_50"); // "Indicator";
            EntityType = eEntityType.E_METER;
            IsONDelay = eCheckState.E_UNCHECKED;
            ImageType = eImageType.E_NO_IMAGE;
            MeterType = eMeterType.E_270_DEGREE;
            Max = 180;
            limit1 = string.Empty;
            limit2 = string.Empty;
            limit3 = string.Empty;
            limit4 = string.Empty;
            Min = 0;
            // noOfRanges is 1, yet five colours alternating black and white are added, so a later
            // change to the range count up to five already has colours to use.
            rangeColors = new List<Color>();
            noOfRanges = 1;
            rangeColors.Add(Color.Black);
            rangeColors.Add(Color.White);
            rangeColors.Add(Color.Black);
            rangeColors.Add(Color.White);
            rangeColors.Add(Color.Black);
            xScalePageStr = new CommonMemberClasses.XScalePageStruct();
            valueDeviceMode_Min = eMinMaxMode.E_VALUE_MINMAX;
            valueDeviceMode_Max = eMinMaxMode.E_VALUE_MINMAX;
            valueDeviceMode_Limit1 = eMinMaxMode.E_VALUE_MINMAX;
            valueDeviceMode_Limit2 = eMinMaxMode.E_VALUE_MINMAX;
            valueDeviceMode_Limit3 = eMinMaxMode.E_VALUE_MINMAX;
            valueDeviceMode_Limit4 = eMinMaxMode.E_VALUE_MINMAX;

            minDevice = string.Empty;
            maxDevice = string.Empty;
            limit1Device = string.Empty;
            limit2Device = string.Empty;
            limit3Device = string.Empty;
            limit4Device = string.Empty;
        }

        /// <summary>
        /// The base constructor copies the shared part data before any meter field is set; the
        /// meter property setters here only store the value, so going through properties or fields
        /// gives the same result.
        /// </summary>
        public MeterCDC(MeterCDC tempMeterCDC)
            : base(tempMeterCDC)
        {
            this.MeterType = tempMeterCDC.MeterType;
            this.DataType = tempMeterCDC.DataType;
            this.Max = tempMeterCDC.Max;
            this.Min = tempMeterCDC.Min;

            // A new list means adding or removing colours on the copy leaves the source list
            // alone; Color is a struct, so the entries are copied by value.
            rangeColors = new List<Color>(tempMeterCDC.rangeColors);

            this.limit1 = tempMeterCDC.limit1;
            this.limit2 = tempMeterCDC.limit2;
            this.limit3 = tempMeterCDC.limit3;
            this.limit4 = tempMeterCDC.limit4;
            this.ShowRange = tempMeterCDC.ShowRange;
            this.noOfRanges = tempMeterCDC.noOfRanges;
            // Built from the source struct rather than assigned, so the copy holds its own scale
            // settings.
            this.xScalePageStr = new CommonMemberClasses.XScalePageStruct(tempMeterCDC.xScalePageStr);
            this.valueDeviceMode_Min = tempMeterCDC.valueDeviceMode_Min;
            this.valueDeviceMode_Max = tempMeterCDC.valueDeviceMode_Max;
            this.valueDeviceMode_Limit1 = tempMeterCDC.valueDeviceMode_Limit1;
            this.valueDeviceMode_Limit2 = tempMeterCDC.valueDeviceMode_Limit2;
            this.valueDeviceMode_Limit3 = tempMeterCDC.valueDeviceMode_Limit3;
            this.valueDeviceMode_Limit4 = tempMeterCDC.valueDeviceMode_Limit4;

            this.minDevice = tempMeterCDC.minDevice;
            this.maxDevice = tempMeterCDC.maxDevice;
            this.limit1Device = tempMeterCDC.limit1Device;
            this.limit2Device = tempMeterCDC.limit2Device;
            this.limit3Device = tempMeterCDC.limit3Device;
            this.limit4Device = tempMeterCDC.limit4Device;

        }

        #endregion

        #region Public methods

        /// <summary>
        /// To Get Device used in Reference Action
        /// </summary>
        /// <returns></returns>
        public override List<string> GetCrossReferenceInformation()
        {
            // The result is the base class list, to which the meter's devices are appended.
            List<string> xList = new List<string>();
            //Base CDC
            xList = base.GetCrossReferenceInformation();
            //METER CDC
            xList.Add(this.Device1);
            // Entries are appended in a fixed order: Device1 to Device3, then max, min, Limit1 to
            // Limit4 devices and the action device, ten strings after the base ones; empty strings
            // are added as they are.
            xList.Add(this.Device2);
            xList.Add(this.Device3);
            //Added for Device option as support device
            xList.Add(this.MaxDevice);
            xList.Add(this.MinDevice);
            xList.Add(this.Limit1Device);
            xList.Add(this.Limit2Device);
            xList.Add(this.Limit3Device);
            xList.Add(this.Limit4Device);

            //variable to hold Read/Write/RW details function under Action Tab           
            xList.Add(this.SReferenceOrTriggerDevice);

            return xList;
        }

        /// <summary>
        /// Validates the base devices first, then each support device against "WORD_R_RW"; the
        /// fields go by ref, so the helper can change the stored value in place.
        /// </summary>
        public override void ValidateDeviceAddress(ValidateDeviceInformation validateInfo)
        {
            base.ValidateDeviceAddress(validateInfo);
            string deviceAddress = string.Empty;
            //Added for Device option as support device
            Helper.CheckAndRemoveDeviceAddress(ref this.maxDevice, "WORD_R_RW", validateInfo, false);

            Helper.CheckAndRemoveDeviceAddress(ref this.minDevice, "WORD_R_RW", validateInfo, false);

            Helper.CheckAndRemoveDeviceAddress(ref this.limit1Device, "WORD_R_RW", validateInfo, false);

            Helper.CheckAndRemoveDeviceAddress(ref this.limit2Device, "WORD_R_RW", validateInfo, false);

            Helper.CheckAndRemoveDeviceAddress(ref this.limit3Device, "WORD_R_RW", validateInfo, false);

            Helper.CheckAndRemoveDeviceAddress(ref this.limit4Device, "WORD_R_RW", validateInfo, false);

            //Device validation for Action device
            deviceAddress = this.SReferenceOrTriggerDevice;
            // SReferenceOrTriggerDevice is a property and cannot be passed by ref, so it is copied
            // into a local, checked and written back.
            Helper.CheckAndRemoveDeviceAddress(ref deviceAddress, "WORD_R_RW", validateInfo, false);
            this.SReferenceOrTriggerDevice = deviceAddress;
        }

        #endregion

        #region ICloneable Members

        /// <summary>
        /// Returns a new MeterCDC built by the copy constructor, so the colour list and scale
        /// struct are not shared with this object.
        /// </summary>
        public override object Clone()
        {
            return new MeterCDC(this);
        }

        #endregion
    }
}

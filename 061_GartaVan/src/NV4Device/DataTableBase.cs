/*
 * Gives device data tables a cloneable base that tracks two modification flags and uses reflection
 * to list the properties marked with WNVDeviceAttribute. Setting IsModified to true also sets
 * IsTimerPeriodModified, while setting it to false leaves that flag as it was.
 * ValidateDeviceInformationForWLRNV4 bundles a validation mode with the lists that mode needs, and
 * tables receive it through ValidateDeviceAddress, which does nothing in the base. The attribute
 * records a device type plus either a type filter or a min/max range.
 */
using System;
using System.Collections.Generic;
using GartaVan.Constants;
using System.Reflection;

namespace GartaVan.NV4Device
{
    [Serializable]
    public class DataTableBase : ICloneable
    {
        private bool isModified;
        private bool isTimerPeriodModified;
        private List<PropertyInfo> devicePropertyList;
        public DataTableBase()
        {
        }
        public DataTableBase(DataTableBase a_DataTableBase)
        {
            if (a_DataTableBase != null)
            {
                // IsModified is assigned second, through its setter, so a source whose IsModified
                // is true yields a copy whose timer flag is true even if the source's was false.
                this.IsTimerPeriodModified = a_DataTableBase.IsTimerPeriodModified;
                this.IsModified = a_DataTableBase.IsModified;
            }
        }
        public bool IsModified
        {
            get { return isModified; }
            set
            {
                isModified = value;
                // The timer flag only latches on here: true sets it, false keeps its prior value,
                // so only the IsTimerPeriodModified setter can clear it.
                isTimerPeriodModified = isModified || isTimerPeriodModified;
            }
        }
        public bool IsTimerPeriodModified
        {
            get { return isTimerPeriodModified; }
            set
            {
                isTimerPeriodModified = value;
            }
        }
        public virtual object Clone()
        {
            // Only the two flags are copied; the clone rebuilds devicePropertyList the first time
            // it is asked.
            return new DataTableBase(this);
        }
        public virtual List<PropertyInfo> GetDeviceProperties()
        {
            // Built once per instance and cached, so every later call returns the same list
            // object. GetType() gives the runtime type, so public properties declared on derived
            // tables are included.
            if (devicePropertyList == null)
            {
                devicePropertyList = new List<PropertyInfo>();
                foreach (PropertyInfo propertyInfo in GetType().GetProperties())
                {
                    if (Attribute.IsDefined(propertyInfo, typeof(WNVDeviceAttribute)))
                    {
                        devicePropertyList.Add(propertyInfo);
                    }
                }
            }
            return devicePropertyList;
        }
        public virtual void ValidateDeviceAddress(ValidateDeviceInformationForWLRNV4 validateInfo)
        {
        }
    }
    public class ValidateDeviceInformationForWLRNV4
    {
        private ValidateDeviceMode validateMode;
        public ValidateDeviceMode ValidateMode { get { return validateMode; } }
        private List<string> validateExternalStationNumbers;
        public List<string> ValidateExternalStationNumbers { get { return validateExternalStationNumbers; } }
        private List<string> validateDevices;
        public List<string> ValidateDevices { get { return validateDevices; } }
        private Dictionary<string, string> replaceDeviceDict;
        public Dictionary<string, string> ReplaceDeviceDict { get { return replaceDeviceDict; } }
        private bool anyDeviceRemoved;
        public bool AnyDeviceRemoved { get { return anyDeviceRemoved; } set { anyDeviceRemoved = value; } }
        public ValidateDeviceInformationForWLRNV4(ValidateDeviceMode mode, List<string> parameter, Dictionary<string, string> replaceDeviceDict = null)
        {
            validateMode = mode;
            // Only the list the mode uses is stored and the others stay null. ALL, and any mode
            // the switch does not name, stores no list.
            switch (mode)
            {
                case ValidateDeviceMode.OnlyExternalStationNumbers:
                    validateExternalStationNumbers = parameter;
                    break;
                case ValidateDeviceMode.ValidateAndReplaceDevices:
                case ValidateDeviceMode.RemoveAndReplaceDevices:
                    validateDevices = parameter;
                    this.replaceDeviceDict = replaceDeviceDict;
                    break;
                case ValidateDeviceMode.ALL:
                    break;
            }
            anyDeviceRemoved = false;
        }
    }
    /// <summary>
    /// Applies only to properties. The constructor used decides whether a filter or a min/max range
    /// is set; the rest stay null or zero.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class WNVDeviceAttribute : Attribute
    {
        public string DeviceType { get; set; }
        public int MaxValue { get; set; }
        public int MinValue { get; set; }
        public string DeviceTypeFilter { get; set; }

        public WNVDeviceAttribute()
        {
        }
        public WNVDeviceAttribute(string deviceType)
        {
            DeviceType = deviceType;
        }
        public WNVDeviceAttribute(string deviceType, string deviceTypeFilter)
        {
            DeviceType = deviceType;
            DeviceTypeFilter = deviceTypeFilter;
        }
        public WNVDeviceAttribute(string deviceType, int minValue, int maxValue)
        {
            DeviceType = deviceType;
            MaxValue = maxValue;
            MinValue = minValue;
        }
    }
}

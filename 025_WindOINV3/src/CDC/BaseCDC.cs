/*
 * Common base for the settings classes. It carries two modification flags, a copy constructor and
 * a virtual Clone that derived classes such as AlarmLogSettingsCDC override, a cached reflection
 * list of properties marked with WNVDeviceAttribute, and an empty virtual ValidateDeviceAddress.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace WindOINV3.CDC
{
    [Serializable]
    public class BaseCDC : ICloneable
    {
        private bool isModified;
        private bool isTimerPeriodModified;

        public BaseCDC()
        {

        }

        public BaseCDC(BaseCDC a_BaseCDC)
        {
            // A null source leaves both flags false.
            if (a_BaseCDC != null)
            {
                IsTimerPeriodModified = a_BaseCDC.IsTimerPeriodModified;
                IsModified = a_BaseCDC.IsModified;
            }
        }


        public virtual object Clone()
        {
            return new BaseCDC(this);
        }

        public bool IsModified
        {
            get
            {
                return isModified;
            }
            // Setting IsModified to true also sets the timer flag; setting it to false leaves the
            // timer flag as it was.
            set
            {
                isModified = value;
                isTimerPeriodModified = (isModified) || isTimerPeriodModified;
            }
        }
        public bool IsTimerPeriodModified
        {
            get
            {
                return isTimerPeriodModified;
            }
            set
            {
                isTimerPeriodModified = value;
            }
        }

        /// <summary>
        /// Built on the first call and reused by the same instance afterwards. The copy constructor
        /// does not copy it, so a clone rebuilds it. GetProperties returns public properties,
        /// including inherited ones.
        /// </summary>
        private List<PropertyInfo> devicePropertyList = null;
        public virtual List<PropertyInfo> GetDeviceProperties()
        {
            if (devicePropertyList == null)
            {
                devicePropertyList = new List<PropertyInfo>();
                var propertyInfoList = this.GetType().GetProperties();
                foreach (var item in propertyInfoList)
                {
                    if (Attribute.IsDefined(item, typeof(GartaVan.NV4Device.WNVDeviceAttribute)))
                    {
                        devicePropertyList.Add(item);
                    }
                }
            }

            return devicePropertyList;
        }

        /// <summary>
        /// To validate Indirect Device of Parameters.
        /// </summary>
        /// <param name="validateInfo"></param>
        public virtual void ValidateDeviceAddress(ValidateDeviceInformation validateInfo)
        {
        }
    }
}

/*
 * Holds the settings for a yearly or monthly on/off schedule. For each of the on and off points it
 * stores a year, month, day, day-of-week values and a day option, plus an optional on-duration.
 * Every field has a property except the two day-selected flags, which only the constructor sets.
 * The constructor writes fields directly, while MemberwiseClone copies through the properties, so
 * values pass through the setters' lower-bound checks on their way into the copy.
 */
using System;

namespace CommonClasses.DataClasses
{
    [Serializable]
    public class YearParameters 
    {
        /// <summary>
        /// IsYearly and IsMonthly are two independent flags. The constructor starts with yearly on
        /// and monthly off, and neither setter changes the other flag.
        /// </summary>
        private bool isYearly;
        private bool isMonthly;

        private int onYear;
        private int onMonth;
        private int onDay;
        private int onDayOfWeekNumber;
        private int onDayOfWeekString;
        private bool isOnDaySelected;

        private int offYear;
        private int offMonth;
        private int offDay;
        private int offDayOfWeekNumber;
        private int offDayOfWeekString;
        private bool isOffDaySelected;

        private bool isSpecifyOnDurationChecked;
        private int specifyOnDurationValue;

        private int onSettingsDayOption=1;
        private int offSettingsDayOption=1;

        /// <summary>
        /// The default schedule is on at year 2000, month 1, day 1 and off at year 2099, month 1,
        /// day 2. Both day options start at 1, and the on-duration starts unchecked with a value of
        /// 1.
        /// </summary>
        public YearParameters()
        {
            isYearly = true;
            isMonthly = false;
            this.onYear = 2000;
            this.onMonth = 1;
            this.onDay = 1;
            this.isOnDaySelected = true;
            this.onDayOfWeekString = 0;
            this.onDayOfWeekNumber = 1;
            this.onSettingsDayOption = 1;
            this.isSpecifyOnDurationChecked = false;
            this.specifyOnDurationValue = 1;

            this.offYear = 2099;
            this.offMonth = 1;
            this.offDay = 2;
            this.isOffDaySelected = true;
            this.offDayOfWeekString = 1;
            this.offDayOfWeekNumber = 1;
            this.offSettingsDayOption = 1;
        }
        /// <summary>
        /// Builds a new instance and overwrites its constructor defaults property by property in
        /// the object initializer. The two day options are read from their fields and all other
        /// values from their getters, which return the fields unchanged.
        /// </summary>
        public YearParameters MemberwiseClone()
        {
            return new YearParameters()
            {
                IsMonthly = this.IsMonthly,
                IsYearly = this.IsYearly,
                OnYear = this.OnYear,
                OnMonth = this.OnMonth,
                OnDay = this.OnDay,
                OnDayOfWeekString = this.OnDayOfWeekString,
                OnDayOfWeekNumber = this.OnDayOfWeekNumber,
                OnSettingsDayOption = this.onSettingsDayOption,
                IsSpecifyOnDurationChecked = this.IsSpecifyOnDurationChecked,
                SpecifyOnDurationValue = this.SpecifyOnDurationValue,
                OffYear = this.OffYear,
                OffMonth = this.OffMonth,
                OffDay = this.OffDay,
                OffDayOfWeekNumber = this.OffDayOfWeekNumber,
                OffDayOfWeekString = this.OffDayOfWeekString,
                OffSettingsDayOption = this.offSettingsDayOption,
            };
        }

        public bool IsYearly
        {
            get { return isYearly; }
            set { isYearly = value; }
        }
        public bool IsMonthly
        {
            get { return isMonthly; }
            set { isMonthly = value; }
        }

        public int OnYear
        {
            get { return onYear; }
            set { onYear = value; }
        }
        public int OnMonth
        {
            get { return onMonth; }
            set { onMonth = value; }
        }
        public int OnDay
        {
            //When onDay is set to 0 earlier in the design it will break the code so put a failsafe
            get { return onDay; }
            set { onDay = (value > 0) ? value : 1; }
        }
        public int OnSettingsDayOption
        {
            get { return onSettingsDayOption; }
            set { onSettingsDayOption = value; }
        }
        public int OffSettingsDayOption
        {
            get { return offSettingsDayOption; }
            set { offSettingsDayOption = value; }
        }
        public int OnDayOfWeekNumber
        {
            get { return onDayOfWeekNumber; }
            set { onDayOfWeekNumber = value; }
        }
        public int OnDayOfWeekString
        {
            get { return onDayOfWeekString; }
            set { onDayOfWeekString = value; }
        }
        public int OffYear
        {
            get { return offYear; }
            set { offYear = value; }
        }
        public int OffMonth
        {
            get { return offMonth; }
            // OffMonth, OffDay and OnDay replace any value of 0 or below with 1. For example,
            // setting OffMonth to -3 or 0 stores 1, while 12 is stored as is.
            set { offMonth = (value > 0)? value : 1; }
        }
        public int OffDay
        {
            get { return offDay; }
            set { offDay = (value > 0) ? value : 1; }
        }
        public int OffDayOfWeekNumber
        {
            get { return offDayOfWeekNumber; }
            set { offDayOfWeekNumber = value; }
        }
        public int OffDayOfWeekString
        {
            get { return offDayOfWeekString; }
            set { offDayOfWeekString = value; }
        }
        public bool IsSpecifyOnDurationChecked
        {
            get { return isSpecifyOnDurationChecked; }
            set { isSpecifyOnDurationChecked = value; }
        }
        /// <summary>
        /// SpecifyOnDurationValue is stored with no range check; its constructor default is 1.
        /// </summary>
        public int SpecifyOnDurationValue
        {
            get { return specifyOnDurationValue; }
            set { specifyOnDurationValue = value; }
        }
    }
}

/*
 * Holds one weekly on/off entry: day strings and a time for switching on, day strings and a time
 * for switching off, plus a name and an index. MemberwiseClone relies on the constructor having
 * already created both lists.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Drawing.Design;

namespace CommonClasses.DataClasses
{
    [Serializable]
    public class WeeklyParameter
    {
        public int PropertyIndex { get; set; }
        public string ParameterName { get; set; } //This will not be edited by the PG
        public List<string> OnSettingDay { get; set; }
        public TimeSpan OnSettingTime { get; set; }
        public List<string> OFFSettingDay { get; set; }
        public TimeSpan OFFSettingTime { get; set; }

        public WeeklyParameter()
        {
            OnSettingDay = new List<string>();
            OnSettingTime = new TimeSpan();
            OFFSettingDay = new List<string>();
            OFFSettingTime = new TimeSpan();
            ParameterName = string.Empty;
            PropertyIndex = 0;
        }
        /// <summary>
        /// Hides the inherited MemberwiseClone. AddRange fills the clone's own new lists, so adding
        /// or removing days on the copy leaves this instance's lists unchanged.
        /// </summary>
        public WeeklyParameter MemberwiseClone()
        {
            WeeklyParameter newClone = new WeeklyParameter();
            newClone.OnSettingDay.AddRange(this.OnSettingDay);
            newClone.OnSettingTime = this.OnSettingTime;
            newClone.OFFSettingDay.AddRange(this.OFFSettingDay);
            newClone.OFFSettingTime = this.OFFSettingTime;
            newClone.ParameterName = this.ParameterName;
            newClone.PropertyIndex = this.PropertyIndex;
            return newClone;
        }
    }
}

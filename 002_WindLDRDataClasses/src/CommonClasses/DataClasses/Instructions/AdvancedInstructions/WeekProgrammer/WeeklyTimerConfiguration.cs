/*
 * Serializable settings for a weekly timer: a list of WeeklyParameter entries plus two checkbox
 * flags. NumberOfParameterTabs counts the list, and SetParameterList refills it in place.
 * DeepClone builds a separate object with a new list.
 */
using System;
using System.Collections.Generic;
using CommonInterfaces;
using System.Xml.Serialization;

namespace CommonClasses.DataClasses.Instructions.AdvancedInstructions.WeekProgrammer
{
    [Serializable]
    public class WeeklyTimerConfiguration : ITimerConfigurationData
    {
        private List<WeeklyParameter> weekParameterList;

        public List<WeeklyParameter> WeekParameterList
        {
            get { return weekParameterList; }
            set { weekParameterList = value; }
        }
        public WeeklyTimerConfiguration()
        {
            weekParameterList = new List<WeeklyParameter>();
        }
        /// <summary>
        /// Keeps the caller's list itself, so later changes made through either reference are seen
        /// by both.
        /// </summary>
        public WeeklyTimerConfiguration(List<WeeklyParameter> weekData)
        {
            weekParameterList = weekData;
        }

        public List<WeeklyParameter> GetParameterData()
        {
            return this.weekParameterList;
        }

        /// <summary>
        /// Copies the items into the same list instance; passing the list this object already
        /// holds keeps its items.
        /// </summary>
        public void SetParameterList(List<WeeklyParameter> parameterData)
        {
            // The snapshot is taken before Clear; without it, passing the held list would empty it
            // before the loop reads it. A null argument throws here, before anything is cleared.
            var items = new List<WeeklyParameter>(parameterData);
            this.weekParameterList.Clear();
            foreach (WeeklyParameter tabpgdata in items)
            {
                this.weekParameterList.Add(tabpgdata);
            }
        }
        private bool isPulseOutputChecked = false;

        public bool IsPulseOutChecked
        {
            get { return isPulseOutputChecked; }
            set { isPulseOutputChecked = value; }
        }

        public bool IsDataRegisterCheck { get => isDataRegisterCheck; set => isDataRegisterCheck = value; }

        private bool isDataRegisterCheck = false;

        public int NumberOfParameterTabs
        {
            get { return this.GetParameterData().Count; }
        }

        public IRungElementConfiguration DeepClone()
        {
            WeeklyTimerConfiguration wt = new ()
            {
                IsDataRegisterCheck = this.IsDataRegisterCheck,
                IsPulseOutChecked = this.IsPulseOutChecked
            };
            // The clone gets its own list, filled with each entry's MemberwiseClone result, so
            // adding or removing entries on one object leaves the other's list alone.
            foreach (var d in weekParameterList)
            {
                wt.WeekParameterList.Add(d.MemberwiseClone());
            }
            return wt;

        }
    }
}

/*
 * Serializable settings for a yearly timer, shaped like the weekly one: a private list of
 * YearParameters and the same two flags. The list is created with the object and never replaced.
 * GetParameterData hands out that same list, so callers who change it change this object.
 */
using System;
using System.Collections.Generic;
using CommonInterfaces;
using System.Xml.Serialization;

namespace CommonClasses.DataClasses.Instructions.AdvancedInstructions.WeekProgrammer
{
    [Serializable]
    public class YearlyTimerConfiguration : ITimerConfigurationData
    {
        private bool isPulseOutputChecked = false;

        public bool IsPulseOutChecked
        {
            get { return isPulseOutputChecked; }
            set { isPulseOutputChecked = value; }
        }

        public bool IsDataRegisterCheck { get => isDataRegisterCheck; set => isDataRegisterCheck = value; }

        private bool isDataRegisterCheck = false;
        private List<YearParameters> parameterList = new List<YearParameters>();
        public YearlyTimerConfiguration() { }

        public List<YearParameters> GetParameterData()
        {
            return  parameterList;
        }

        public IRungElementConfiguration DeepClone()
        {
            YearlyTimerConfiguration wt = new()
            {
                IsDataRegisterCheck = this.IsDataRegisterCheck,
                IsPulseOutChecked = this.IsPulseOutChecked
            };
            foreach (var d in parameterList)
            {
                // The clone's new list receives each entry's MemberwiseClone result; the private
                // field is reachable here because wt is of this same class.
                wt.parameterList.Add(d.MemberwiseClone());
            }
            return wt;
        }

        /// <summary>
        /// Copies the items into the same instance; passing GetParameterData() here keeps its
        /// items.
        /// </summary>
        public void SetParameterList(List<YearParameters> parameterData)
        {
            // Copying first means Clear does not empty the source when parameterData is the held
            // list; a null argument throws before anything is cleared.
            var items = new List<YearParameters>(parameterData);
            this.parameterList.Clear();
            foreach (YearParameters tabpgdata in items)
            {
                this.parameterList.Add(tabpgdata);
            }
        }

        public int NumberOfParameterTabs
        {
            get { return this.GetParameterData().Count; }
        }
    }
}

/*
 * Describes a project script by its ID, a use checkbox state, a global script number and an owned
 * trigger condition. The copy constructor clones the trigger condition instead of sharing it, and
 * Clone goes through that constructor. During device validation, the script registers its trigger
 * condition in a shared lookup keyed by device or trigger condition ID, so several scripts can
 * feed one collection.
 */
using DevComponents.DotNetBar.Metro;
using System;


namespace WindOINV3.CDC
{
    /// <summary>
    /// Represents CDC for Project Script
    /// </summary>
    public class ProjectScriptCDC : BaseCDC, ICloneable
    {

        #region <<Public Properties >>
        private TriggerConditionCDC m_objTriggerConditionCDC;

        public TriggerConditionCDC TriggerConditionCDC
        {
            get { return m_objTriggerConditionCDC; }
            set { m_objTriggerConditionCDC = value; }
        }
        private ulong m_ulScriptID;

        public ulong ScriptID
        {
            get { return m_ulScriptID; }
            set { m_ulScriptID = value; }
        }

        private eCheckState m_eCheckUseProjectScript;

        public eCheckState CheckUseProjectScript
        {
            get { return m_eCheckUseProjectScript; }
            set { m_eCheckUseProjectScript = value; }
        }

        private int globalScriptNumber;

        public int GlobalScriptNumber
        {
            get { return globalScriptNumber; }
            set { globalScriptNumber = value; }
        }

        #endregion

        #region <<Constructor/Destructor>>
        public ProjectScriptCDC()
        {
            this.m_objTriggerConditionCDC = new TriggerConditionCDC();
            this.m_ulScriptID = 0;
            this.m_eCheckUseProjectScript = eCheckState.E_UNCHECKED;
            // New scripts start with a rising-edge trigger; this must come after the condition
            // object is created.
            this.m_objTriggerConditionCDC.InputSelectedTriggerType = eTriggerType.E_RISING_EDGE;
            this.globalScriptNumber = 0;
        }
        public ProjectScriptCDC(ProjectScriptCDC a_ProjectScriptCDC)
            : base(a_ProjectScriptCDC)
        {
            if (a_ProjectScriptCDC != null)
            {
                if (a_ProjectScriptCDC.m_objTriggerConditionCDC != null)
                {
                    // Clone returns object, hence the cast; cloning keeps edits to the copy's
                    // condition away from the source. If the source has no condition, this field
                    // stays null.
                    this.m_objTriggerConditionCDC = (TriggerConditionCDC)a_ProjectScriptCDC.m_objTriggerConditionCDC.Clone();
                }
                this.m_ulScriptID = a_ProjectScriptCDC.m_ulScriptID;
                this.m_eCheckUseProjectScript = a_ProjectScriptCDC.m_eCheckUseProjectScript;
                this.globalScriptNumber = a_ProjectScriptCDC.globalScriptNumber;
            }
        }
        #endregion
        #region <<Interface Member Implementaion>>
        /// <summary>
        /// This method is used to clone the object
        /// </summary>
        /// <returns></returns>
        public override object Clone()
        {
            return new ProjectScriptCDC(this);
        }

        public override void ValidateDeviceAddress(ValidateDeviceInformation validateInfo)
        {
            // Only a nonzero ID whose trigger type is not a timer condition is registered; zero
            // IDs and timer-based conditions are skipped.
            if (this.TriggerConditionCDC.DeviceORTriggerCondtnID != 0 && this.TriggerConditionCDC.InputSelectedTriggerType != eTriggerType.E_TIMER_CONDITION)
            {
                // The key check keeps the first condition recorded for an ID: if two scripts both
                // use ID 5, the second finds 5 present and adds nothing.
                if (!validateInfo.FoundInputTriggerConditionIdDict.ContainsKey(this.TriggerConditionCDC.DeviceORTriggerCondtnID))
                {
                    validateInfo.FoundInputTriggerConditionIdDict.Add(this.TriggerConditionCDC.DeviceORTriggerCondtnID, this.TriggerConditionCDC);
                }
            }
        }
        #endregion
    }
}

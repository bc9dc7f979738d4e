namespace WindOINV3.CDC
{
    /// <summary>
    /// This is the class that stores the trigger condition information for Input and Visible Object.
    /// </summary>
    [global::System.Serializable]
    public class TriggerConditionCDC : global::System.ICloneable
    {
        /// <summary>
        /// Defaults to E_ALWAYS_ON in the parameterless constructor; the copy constructor copies it
        /// as is.
        /// </summary>
        private global::WindOINV3.CDC.eTriggerType inputSelectedTriggerType;
        private string inputComment;
        private global::WindOINV3.CDC.eWhileNotSatisfyingCondition m_eWhileNotSatisfyingCondition;
        private ulong m_ulDeviceORTriggerCondtnID;
        //For visible trigger type is always visible
        private global::WindOINV3.CDC.eTriggerType visibleSelectedTriggertype;
        /// <summary>
        /// False by default, so a new condition treats the object as input word until a caller sets
        /// it.
        /// </summary>
        private bool isInputBit;

        /// <summary>
        /// Inform whether the Object is input bit or input word.
        /// </summary>
        public bool IsInputBit
        {
            set { this.isInputBit = value; }
            get { return this.isInputBit; }
        }

        /// <summary>
        /// Public field read and written by VisibleComment; assigning either one changes the other.
        /// </summary>
        public string visibleComments;//To hold the Visible Comment,since it is not used actually but may be useful for future enhancement

        /// <summary>
        /// Inform the trigger type for Input Object.
        /// </summary>
        public global::WindOINV3.CDC.eTriggerType InputSelectedTriggerType
        {
            get
            {
                return this.inputSelectedTriggerType;
            }
            set
            {
                this.inputSelectedTriggerType = value;
            }
        }

        /// <summary>
        /// Input Object Comment
        /// </summary>
        public string InputComment
        {
            get
            {
                return this.inputComment;
            }
            set
            {
                this.inputComment = value;
            }
        }

        /// <summary>
        /// Inform whether to display or Enable display if the simulating object is disabled
        /// </summary>
        public global::WindOINV3.CDC.eWhileNotSatisfyingCondition WhileNotSatisfyingCondition
        {
            get
            {
                return m_eWhileNotSatisfyingCondition;
            }
            set
            {
                m_eWhileNotSatisfyingCondition = value;
            }
        }

        /// <summary>
        /// Device or Trigger ID to be related to Input object.
        /// </summary>
        public ulong DeviceORTriggerCondtnID
        {
            get
            {
                return m_ulDeviceORTriggerCondtnID;
            }
            set
            {
                m_ulDeviceORTriggerCondtnID = value;
            }
        }

        /// <summary>
        /// Trigger type of the Visible object.
        /// </summary>
        public global::WindOINV3.CDC.eTriggerType VisibleSelectedTriggerType
        {
            get
            {
                return this.visibleSelectedTriggertype;
            }
            set
            {
                this.visibleSelectedTriggertype = value;
            }
        }

        /// <summary>
        /// Comment for the Visible Object.
        /// </summary>
        public string VisibleComment
        {
            get
            {
                return this.visibleComments;
            }
            set
            {
                this.visibleComments = value;
            }
        }

        private bool internalInputDeviceOnly;
        /// <summary>
        /// Where the trigger is set, whether the trigger type is Device set or never.
        /// </summary>
        public bool InternalInputDeviceOnly
        {
            get
            {
                return this.internalInputDeviceOnly;
            }
            set
            {
                this.internalInputDeviceOnly = value;
            }
        }

        private bool internalVisibleDeviceOnly;
        /// <summary>
        /// Where the trigger is set, whether the trigger type is Device set or never
        /// </summary>
        public bool InternalVisibleDeviceOnly
        {
            get 
            { 
                return this.internalVisibleDeviceOnly; 
            }
            set 
            { 
                this.internalVisibleDeviceOnly = value; 
            }
        }

        /// <summary>
        /// Defaults give an always-on input and an always-visible object, with ID 0 and empty
        /// comments, so a new condition needs no device.
        /// </summary>
        public TriggerConditionCDC()
        {
            this.inputSelectedTriggerType = eTriggerType.E_ALWAYS_ON;
            this.m_ulDeviceORTriggerCondtnID = 0;
            this.m_eWhileNotSatisfyingCondition = eWhileNotSatisfyingCondition.E_NOT_DISPLAY_DATA;
            this.inputComment = string.Empty;

            this.visibleSelectedTriggertype = eTriggerType.E_ALWAYS_VISIBLE;
            this.visibleComments = string.Empty;

            this.isInputBit = false;

            this.internalInputDeviceOnly = false;
            this.internalVisibleDeviceOnly = false;
        }

        /// <summary>
        /// A null source leaves every field at its type default (enum zero, null strings, false),
        /// not at the values the parameterless constructor sets.
        /// </summary>
        public TriggerConditionCDC(TriggerConditionCDC triggerConditionCDC)
        {
            if (triggerConditionCDC != null)
            {
                this.inputSelectedTriggerType = triggerConditionCDC.InputSelectedTriggerType;
                this.m_ulDeviceORTriggerCondtnID = triggerConditionCDC.DeviceORTriggerCondtnID;
                // Strings are immutable, so sharing the reference still gives an independent copy.
                this.inputComment = triggerConditionCDC.InputComment;
                this.m_eWhileNotSatisfyingCondition = triggerConditionCDC.WhileNotSatisfyingCondition;

                this.visibleSelectedTriggertype = triggerConditionCDC.VisibleSelectedTriggerType;
                this.visibleComments = triggerConditionCDC.VisibleComment;
                this.isInputBit = triggerConditionCDC.IsInputBit;

                this.internalInputDeviceOnly = triggerConditionCDC.InternalInputDeviceOnly;
                this.internalVisibleDeviceOnly = triggerConditionCDC.InternalVisibleDeviceOnly;
            }

        }

        /// <summary>
        /// Do deep copy of members of this class
        /// </summary>
        public virtual object Clone()
        {
            // Every member is a value type or a string, so copying field by field is enough for a
            // full copy.
            return new TriggerConditionCDC(this);
        }
    }

}

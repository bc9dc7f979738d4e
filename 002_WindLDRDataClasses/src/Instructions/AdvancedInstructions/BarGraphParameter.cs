/*
 * Holds the settings for one bar graph item of a message instruction: data type, device, scale
 * limits (maximum, minimum, origin), alarm limits with an on/off flag, and a display string.
 * DeepClone builds an independent copy for the IMSGInstructionParaData contract. Every other
 * member is a plain get/set over a field with no validation, so any range or ordering checks are
 * up to the caller.
 */
using System;
using WindLDR.Globals.Enums;
using CommonInterfaces;

namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
	/// <summary>
	/// @brief: This class is used to prepare Bar graph serial message terminal instructions.
	/// </summary>
	[Serializable()]
    public class BarGraphParameter : IMSGInstructionParaData
	{
		#region Members

        private EnumDataTypes dataType;
		private string device = string.Empty;
        /// <summary>
        /// Maximum starts at 65535 while minimum, origin and both alarm limits start at 0, so a new
        /// instance spans 0 to 65535.
        /// </summary>
        private double maxValue = 65535;
        private double minValue;
        private double originValue;
        private double upperLimitValue;
        private double lowerLimitValue;
        private bool isAlarmSettingEnabled = false;
        private string displayString = string.Empty;
 
		#endregion

		#region Constructors/Destructor

		public BarGraphParameter()
		{
		}

		#endregion

		#region Properties

        /// <summary>
        /// Copies each field into a new instance. Every field is a value type or a string, so the
        /// copy shares no mutable state with the source. Minimum and device are written to the
        /// fields directly and the rest go through the properties; because the setters only assign,
        /// the result is the same.
        /// </summary>
        public IMSGInstructionParaData DeepClone()
        {
            BarGraphParameter tempParameter = new BarGraphParameter();
            tempParameter.DataType = dataType;
            tempParameter.MaxValue = maxValue;
            tempParameter.minValue = minValue;
            tempParameter.OriginValue = originValue;
            tempParameter.UpperLimitValue = upperLimitValue;
            tempParameter.LowerLimitValue = lowerLimitValue;
            tempParameter.device = device;
            tempParameter.AlarmSettingEnabled = AlarmSettingEnabled;
            tempParameter.DisplayString = DisplayString;
            return tempParameter;
        }

        public string Device
        {
            get { return device; }
            set { device = value; }
        }

        public bool AlarmSettingEnabled
        {
            get { return isAlarmSettingEnabled; }
            set { isAlarmSettingEnabled = value; }
        }

		public EnumDataTypes DataType
		{
			get { return dataType; }
			set { dataType = value; }
        }

		public double MaxValue
		{
			get { return maxValue; }
			set { maxValue = value; }
        }

        public double MinValue
		{
			get { return minValue; }
			set { minValue = value; }
		}

        public double OriginValue
        {
            get { return originValue; }
            set { originValue = value; }
        }

        public double UpperLimitValue
        {
            get { return upperLimitValue; }
            set { upperLimitValue = value; }
        }

        public double LowerLimitValue
        {
            get { return lowerLimitValue; }
            set { lowerLimitValue = value; }
        }

        public string DisplayString
        {
            get { return displayString; }
            set { displayString = value; }
        }

		#endregion
	}
}

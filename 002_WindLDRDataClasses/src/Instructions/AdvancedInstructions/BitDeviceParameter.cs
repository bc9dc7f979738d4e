/*
 * Holds the settings for one bit-device item of a message instruction: the device, blink and
 * invert flags, a size value for the ON text, and two lists of MSGParameter entries for the ON and
 * OFF texts. DeepClone is the only member with logic; the rest are plain get/set pairs over the
 * fields.
 */
using System;
using System.Collections.Generic;

namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
	#region BitDeviceParameter
	/// <summary>
	/// @brief: This class is used to prepare Bit device serial message terminal instructions.
	/// </summary>
	[Serializable()]
    public class BitDeviceParameter : global::CommonInterfaces.IMSGInstructionParaData
	{
		#region Members
		private string device = string.Empty;
		private bool isBlinkOptionSelected;
		private bool isInvertOptionSelected;
        /// <summary>
        /// Not derived from the ON text list; it is stored and copied exactly as set, whatever the
        /// list holds.
        /// </summary>
        private int sizeOfONText = 0;

        private List<MSGParameter> onTextParameterList = new List<MSGParameter>();
        private List<MSGParameter> offTextParameterList = new List<MSGParameter>();

		#endregion

		#region Constructors/Destructor

		public BitDeviceParameter()
		{

		}
		#endregion

		#region Properties

        /// <summary>
        /// Builds a new instance and clones every ON and OFF entry through MSGParameter.DeepClone,
        /// so editing the copy's lists or their entries leaves the source intact. Both lists are
        /// read through Count, so neither may be null when this runs.
        /// </summary>
        public global::CommonInterfaces.IMSGInstructionParaData DeepClone()
        {
            BitDeviceParameter tempParameter = new BitDeviceParameter();
            tempParameter.Device = device;
            tempParameter.IsBlinkOptionSelected = isBlinkOptionSelected;
            tempParameter.IsInvertOptionSelected = isInvertOptionSelected;
            for (int i = 0; i < onTextParameterList.Count; i++)
            {
                tempParameter.OnTextParameterList.Add(onTextParameterList[i].DeepClone());
            }
            for (int i = 0; i < offTextParameterList.Count; i++)
            {
                tempParameter.OffTextParameterList.Add(offTextParameterList[i].DeepClone());
            }
            tempParameter.SizeOfONText = sizeOfONText;
            return tempParameter;
        }

		public string Device
		{
			get { return device; }
			set { device = value; }
		}

		public bool IsBlinkOptionSelected
		{
			get { return isBlinkOptionSelected; }
			set { isBlinkOptionSelected = value; }
		}

		public bool IsInvertOptionSelected
		{
			get { return isInvertOptionSelected; }
			set { isInvertOptionSelected = value; }
		}

        public int SizeOfONText
        {
            get { return sizeOfONText; }
            set { sizeOfONText = value; }
        }

        public List<MSGParameter> OnTextParameterList
        {
            get { return onTextParameterList; }
            // Replaces the list reference itself, so the caller's list object becomes the one this
            // instance holds and edits through either reference are shared.
            set { onTextParameterList = value; } 
        }

        public List<MSGParameter> OffTextParameterList
        {
            get { return offTextParameterList; }
            set { offTextParameterList = value; }
        }
		#endregion
	}
	#endregion
}

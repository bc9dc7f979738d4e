/*
 * Holds the settings for one formatted-text item of a message instruction: a text ID, a
 * direct-text flag, blink, invert and scroll flags, and a list of MSGParameter entries. DeepClone
 * is the only member with logic; the others are plain get/set pairs over the fields.
 */
using System;
using System.Collections.Generic;

namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
	#region FormattedParameter
	/// <summary>
	/// @brief: This class is used to prepare Message serial message terminal instructions.
	/// </summary>
	[Serializable()]
    public class FormattedTextParameter : global::CommonInterfaces.IMSGInstructionParaData
	{
		#region Members
        private int textID;
        /// <summary>
        /// Defaults to true, so a new instance is in direct-text mode until IsDirectText is
        /// cleared.
        /// </summary>
        private bool isDirectText = true;
		private bool isBlinkSelected;
		private bool isInvertSelected;
		private bool isScrollSelected;

        private List<MSGParameter> textParameterList = new List<MSGParameter>();
		#endregion

		#region Constructors/Destructor

		public FormattedTextParameter()
		{
		}
		#endregion

		#region Properties

        /// <summary>
        /// Copies the ID and flags, then clones each list entry through MSGParameter.DeepClone into
        /// the new instance's own list. The copy can then be edited without touching the source.
        /// The list must not be null when this runs.
        /// </summary>
        public global::CommonInterfaces.IMSGInstructionParaData DeepClone()
        {
            FormattedTextParameter tempParameter = new FormattedTextParameter();
            tempParameter.FormattedTextID = FormattedTextID;
            tempParameter.IsDirectText = isDirectText;
            tempParameter.IsBlinkOptionSelected = IsBlinkOptionSelected;
            tempParameter.IsInvertOptionSelected = IsInvertOptionSelected;
            tempParameter.IsScrollSelected = isScrollSelected;
            for (int i = 0; i < textParameterList.Count; i++)
            {
                tempParameter.FormattedTextList.Add(textParameterList[i].DeepClone());
            }
            return tempParameter;
        }

        public int FormattedTextID
        {
            get { return textID; }
            set { textID = value; }
        }

        public bool IsDirectText
        {
            get { return isDirectText; }
            set { isDirectText = value; }
        }

		public bool IsBlinkOptionSelected
		{
			get { return isBlinkSelected; }
			set { isBlinkSelected = value; }
		}

		public bool IsInvertOptionSelected
		{
			get { return isInvertSelected; }
			set { isInvertSelected = value; }
		}

		public bool IsScrollSelected
		{
			get { return isScrollSelected; }
			set { isScrollSelected = value; }
		}

        public List<MSGParameter> FormattedTextList
		{
			get { return textParameterList; }
			set { textParameterList = value; }
		}
		#endregion
	}
	#endregion
}

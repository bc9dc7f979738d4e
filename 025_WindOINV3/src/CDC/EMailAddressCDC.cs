using System;
using System.Linq;
using GartaVan.NV4Device;

namespace WindOINV3.CDC
{
	/// <summary>
	/// class to define EMailAddressCDC
	/// </summary>
	[Serializable]
    public class EMailAddressCDC : BaseCDC, System.ComponentModel.INotifyPropertyChanged
	{
		#region Properties

		/// <summary>
		/// Property to define EmailAddressNo
		/// </summary>
		public int EmailAddressNo
		{ 
			get { return emailAddressNo; }
			set { emailAddressNo = value; }
		}

		/// <summary>
		/// Property to define EmailType
		/// </summary>
		public EmailType EmailType
		{ 
			get { return emailType; }
			set { emailType = value; }
		}

		/// <summary>
		/// Property to define EmailAddress
		/// </summary>
		public string EmailAddress
		{
			get { return emailAddress; }
            set 
            {
                // PropertyChanged is raised only on a real change; setting the same text again
                // notifies no one.
                if (value != emailAddress)
                {
                    emailAddress = value;
                    NotifyPropertyChanged("EmailAddress");
                }
            } 
		}

        /// <summary>
        /// Property to define EmailGroupCDC
        /// </summary>
        public EmailGroupCDC EmailGroupCDC
        {
            get { return emailGroupCDC; }
            set
            {
                // Unlike the string properties, this raises PropertyChanged on every set, even
                // with the same group.
                emailGroupCDC = value;
                NotifyPropertyChanged("EmailGroupCDC");
            }
        }

		/// <summary>
		/// Property to define EmailAddressComment
		/// </summary>
		public string EmailAddressComment
		{ 
			get { return emailAddressComment; }
			set 
            {
                if (value != emailAddressComment)
                {
                    emailAddressComment = value;
                    NotifyPropertyChanged("EmailAddressComment");
                }
            }
		}

		/// <summary>
		/// property to Definer UseReferenceDevice as Boolean
		/// </summary>
		public bool UseReferenceDevice
		{
			get { return useReferenceDevice; }
			set { useReferenceDevice = value; }
		}

		/// <summary>
		/// property to Define TopDeviceAddress as String
		/// </summary>
        [WNVDeviceAttribute("Support Device", "WORD_R_RW")]
		public string TopDeviceAddress
		{ 
			// The WORD_R_RW access type matches the type ValidateDeviceAddress checks
			// topDeviceAddress against.
			get { return topDeviceAddress; }
			set { topDeviceAddress = value; }
		}

		/// <summary>
        /// property to define Used
		/// </summary>
        public int Used
		{ 
			get { return used; }
			set { used = value; }
		}

		#endregion Properties

        /// <summary>
        /// Event Arguments.
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        private void NotifyPropertyChanged(string info)
        {
            // With no subscribers there is nothing to raise.
            if (PropertyChanged != null)
            {
                // inform the update
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(info));
            }
        }

		#region Members

		/// <summary>
		/// Protected members EmailAddressNo
		/// </summary>
        protected int emailAddressNo;

        /// <summary>
        /// Protected members EmailType the default is device
        /// </summary>
        protected EmailType emailType = EmailType.EmailAddressDevice;

        /// <summary>
        /// Protected members EmailAddress of type string
        /// </summary>
        protected string emailAddress = string.Empty;

        /// <summary>
        /// Protected members EmailAddressComment of type string
        /// </summary>
        protected string emailAddressComment = string.Empty;
        /// <summary>
        /// private members UseReferenceDevice of type bool
        /// </summary>
		private bool useReferenceDevice;

		/// <summary>
		/// private members TopDeviceAddress of type string
		/// </summary>
        private string topDeviceAddress = string.Empty;

		/// <summary>
		/// private members Used of type int
		/// </summary>
        private int used;

        /// <summary>
        /// private members emailGroupCDC of type EmailGroupCDC
        /// </summary>
        private EmailGroupCDC emailGroupCDC;

		#endregion Members

		/// <summary>
        /// Initialise EMailAddressCDC.
		/// </summary>
        public EMailAddressCDC()
		{

			emailAddressNo = 0;

            // This overrides the field initializer, so a default-constructed entry is
            // EmailAddressDirect, not EmailAddressDevice.
            emailType = EmailType.EmailAddressDirect;

			emailAddress = string.Empty;

			emailAddressComment = string.Empty;

			useReferenceDevice = false;

			topDeviceAddress = string.Empty;

			used = 0;

            // The group starts non-null, which the copy constructor relies on when it clones it.
            emailGroupCDC = new EmailGroupCDC();
		}
      
		/// <summary>
        /// Initialise EMailAddressCDC with the Values from the Input EMailAddressCDC.
		/// </summary>
        /// <param name="emailAddressCDC">EMailAddressCDC from UI</param>
        public EMailAddressCDC(EMailAddressCDC emailAddressCDC)
		{

            // Fields are written directly, so building a copy raises no PropertyChanged. The copy
            // starts with no subscribers, because the event is not copied.
            emailAddressNo = emailAddressCDC.EmailAddressNo;

            emailType = emailAddressCDC.EmailType;

            emailAddress = emailAddressCDC.EmailAddress;

            emailAddressComment = emailAddressCDC.EmailAddressComment;

            useReferenceDevice = emailAddressCDC.UseReferenceDevice;

            topDeviceAddress = emailAddressCDC.TopDeviceAddress;

            used = emailAddressCDC.Used;

            // The group is cloned so group edits on one entry do not show in the other. The source
            // must have a non-null EmailGroupCDC, or this throws.
            this.emailGroupCDC = (EmailGroupCDC)emailAddressCDC.EmailGroupCDC.Clone();

		}

        /// <summary>
        /// This will validate device address based on new address format.
        /// </summary>
        /// <param name="validateInfo"></param>
        public override void ValidateDeviceAddress(ValidateDeviceInformation validateInfo)
        {
            // Base for old address format.
            base.ValidateDeviceAddress(validateInfo);

            // Added New address format validation.
            Helper.CheckAndRemoveDeviceAddress(ref this.topDeviceAddress, "WORD_R_RW", validateInfo, false);
        }

        /// <summary>
        /// Cloning EMailAddressCDC.
        /// </summary>
        /// <returns>object</returns>
		public override object Clone()
		{
            return new EMailAddressCDC(this);
		}
	}
}

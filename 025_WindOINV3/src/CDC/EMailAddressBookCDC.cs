using System;
using System.Collections.Generic;
using GartaVan.NV4Device;

namespace WindOINV3.CDC
{
	/// <summary>
	/// Class to Define EMailAddressBookCDC.
	/// </summary>
	public class EMailAddressBookCDC : BaseCDC
	{
        #region Properties

        /// <summary>
        /// property to Define EmailAddressList as List of type EMailAddressCDC
        /// </summary>
        [WNVDeviceAttribute("List Struct", "WORD_R_RW")]
        public List<EMailAddressCDC> EmailAddressList
        {
            get { return emailAddressList; }
            set { emailAddressList = value; }
        }
        #endregion
        #region Members

        /// <summary>
        /// private members variable EmailAddressList List of type EMailAddressCDC
        /// </summary>
        private List<EMailAddressCDC> emailAddressList = new List<EMailAddressCDC>();
        #endregion
		/// <summary>
		/// Constructor to initialize variable
		/// </summary>
        public EMailAddressBookCDC()
        {
            emailAddressList = new List<EMailAddressCDC>();
        }

        /// <summary>
        /// Constructor to initialize variable for the EMailAddressBookCDC.
        /// </summary>
        /// <param name="objBookCDC">Old EmailAddress CDC of Type EMailAddressBookCDC</param>
        public EMailAddressBookCDC(EMailAddressBookCDC objBookCDC)
        {
            // The field initializer has already created an empty list, so this starts from an
            // empty book.
            emailAddressList.Clear();

            // A null source list gives an empty book. Otherwise each entry is cloned, so edits in
            // one book do not show in the other.
            if (objBookCDC.EmailAddressList != null)
            {
                // initializing the objects assuming that they don't have unique IDs
                foreach (EMailAddressCDC eMailAddressCDC in objBookCDC.EmailAddressList)
                {
                    emailAddressList.Add((EMailAddressCDC)eMailAddressCDC.Clone());
                }
            }
        }

        /// <summary>
        /// Cloning.
        /// </summary>
        /// <returns></returns>
        public override object Clone()
        {
            return new EMailAddressBookCDC(this);
        }

	}
}

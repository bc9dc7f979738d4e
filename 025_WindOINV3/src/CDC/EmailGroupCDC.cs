/*
 * Stores an email group: its name, its comment and a list of member address numbers. Assigning
 * those properties raises PropertyChanged, and Clone returns an independent copy built by the copy
 * constructor.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace WindOINV3.CDC
{
    //------------------------------------------------------------------------------
    /// <summary>
    /// Email data
    /// </summary>
    //------------------------------------------------------------------------------
    [Serializable]
    public class EmailGroupCDC : BaseCDC, System.ComponentModel.INotifyPropertyChanged
    {
		protected List<int> memAddressNo = new List<int>();
        protected string groupName = string.Empty;
		protected string emailGroupComment = string.Empty;

        public List<int> MemAddressNo { 
            get { return memAddressNo; }
            // Unlike the two string setters, this one raises the event on every assignment, even
            // when the same list is assigned again. Adding items to the list itself raises
            // nothing.
            set { 
                memAddressNo = value;
                NotifyPropertyChanged("MemAddressNo");
            } 
        }
		public string GroupName { 
            get { return groupName; }
            set { 
				// String inequality compares contents, so assigning an equal string raises no
				// event.
				if(value != groupName)
				{
					groupName = value;
					NotifyPropertyChanged("GroupName");
				}
            }
        }
        public string EmailGroupComment { 
            get { return emailGroupComment; }
            set { 
				if(value != emailGroupComment)
				{
					emailGroupComment = value;
					NotifyPropertyChanged("EmailGroupComment");
				}
            }
        }

		private void NotifyPropertyChanged(string info)
		{
			// With no subscribers the event is null and nothing is raised.
			if (PropertyChanged != null)
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(info));
			}
		}
        public event PropertyChangedEventHandler PropertyChanged;


        public EmailGroupCDC() : base()
        {
			memAddressNo = new List<int>();
			groupName = string.Empty;
			emailGroupComment = string.Empty;
        }

		//-------------- Copy constructor ----------------
        public EmailGroupCDC(EmailGroupCDC emailGroupCDC) 
		{
			// The field initializer has already created an empty list, so Clear leaves it empty.
			// Member numbers are then copied one by one, so the copy never shares the source's
			// list, and a null source list leaves it empty. Subscribers to PropertyChanged are not
			// carried over.
			memAddressNo.Clear();
			if (emailGroupCDC.memAddressNo != null)
			{
				foreach(int memberAddressNo in emailGroupCDC.memAddressNo)
				{
					memAddressNo.Add(memberAddressNo);
				}
			}
			groupName = emailGroupCDC.groupName;
			emailGroupComment = emailGroupCDC.emailGroupComment;
		}

        /// <summary>
		/// Clones email group CDC.
		/// </summary>
		/// <returns>Email group CDC instance</returns>
        public override object Clone()
        {
            return new EmailGroupCDC(this);
        }
    }
}

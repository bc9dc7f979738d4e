/*
 * Two email recipient types share one interface: a single address and a named group of addresses.
 * Both keep a name and a comment, plus NewName and OldName, which the constructor sets to the same
 * address. CompareTo matches name, category and comment, and a group must also match its member
 * list. The single-address type answers the list operations with fixed results: one recipient, Add
 * returns false, GetRecipient returns null, and Remove and ReplaceRecipient do nothing.
 */
using System;
using System.Collections.Generic;
using WindLDR.CommonInterfaces;
using WindLDR.Globals.Enums;

namespace WindLDR.DataClasses.PLCs.FunctionAreaSettings
{
    public class EmailAddressDirect : IEmailRecipient
    {
        private string name;
        private string newName;
        private string oldName;
        private string comment;

        /// <summary>
        /// Name, NewName and OldName all start as the given address; a later change to one does not
        /// update the others.
        /// </summary>
        public EmailAddressDirect(string address, string comment)
        {
            this.name = address;
            this.Comment = comment;
            this.newName = address;
            this.oldName = address;
        }

        #region INameCommentPair Members

        public String Name
        {
            get
            {
                return this.name;
            }
            set
            {
                name = value;
            }
        }

        public EmailRecipientCategory Category
        {
            get
            {
                return EmailRecipientCategory.EmailAddressDirect;
            }
        }

        public String Comment
        {
            get
            {
                return this.comment;
            }
            set
            {
                comment = value;
            }
        }

        #endregion INameCommentPair Members

        public String NewName
        {
            get
            {
                return this.newName;
            }
            set
            {
                this.newName = value;
            }
        }

        public String OldName
        {
            get
            {
                return this.oldName;
            }
            set
            {
                this.oldName = value;
            }
        }

        #region IEmailRecipient Members

        public int GetNumberOfRecipients()
        {
            return 1;
        }

        public bool Add(string name)
        {
            return false;
        }

        /// <summary>
        /// True only when the argument equals this address exactly, by ordinal, case-sensitive
        /// string comparison.
        /// </summary>
        public bool Exist(string name)
        {
            return name == this.name;
        }

        public void Remove(string name)
        {
        }

        public string GetRecipient(int i)
        {
            return null;
        }

        public void ReplaceRecipient(int i, string name)
        {
        }
        /// <summary>
        /// Compares current Email recipient to other Email Recipient
        /// </summary>
        public bool CompareTo(IEmailRecipient otherEmailAddress)
        {
            bool results = true;
            // Needs a non-null Name and Comment on this object and a non-null argument, since
            // Equals and the member reads are called on them.
            if (!this.Name.Equals(otherEmailAddress.Name) ||
                this.Category != otherEmailAddress.Category ||
                !this.Comment.Equals(otherEmailAddress.Comment))
            {
                results = false;
            }

            return results;
        }

        #endregion IEmailRecipient Members
    }

    public class EmailGroup : IEmailRecipient
    {
        private string name;
        /// <summary>
        /// Addresses in insertion order. Add keeps them unique, but the EmailAddresses setter
        /// stores whatever list it is given.
        /// </summary>
        private List<String> emailAddresses = new List<String>();
        private string newName;
        private string oldName;
        private string comment;

        public EmailGroup(string address, string comment)
        {
            this.name = address;
            this.Comment = comment;
            this.newName = address;
            this.oldName = address;
        }
        /// <summary>
        /// Returns the live list, so callers can change the members directly.
        /// </summary>
        public List<String> EmailAddresses
        {
            get
            {
                return this.emailAddresses;
            }
            set
            {
                this.emailAddresses = value;
            }
        }
        #region INameCommentPair Members

        public String Name
        {
            get
            {
                return this.name;
            }
            set
            {
                name = value;
            }
        }

        public EmailRecipientCategory Category
        {
            get
            {
                return EmailRecipientCategory.EmailGroup;
            }
        }

        public String Comment
        {
            get
            {
                return this.comment;
            }
            set
            {
                comment = value;
            }
        }

        #endregion INameCommentPair Members

        public String NewName
        {
            get
            {
                return this.newName;
            }
            set
            {
                this.newName = value;
            }
        }

        public String OldName
        {
            get
            {
                return this.oldName;
            }
            set
            {
                this.oldName = value;
            }
        }

        #region IEmailRecipient Members

        public int GetNumberOfRecipients()
        {
            return emailAddresses.Count;
        }

        /// <summary>
        /// Appends only when the address is not already present, and returns false for a duplicate.
        /// </summary>
        public bool Add(string name)
        {
            if (Exist(name))
            {
                return false;
            }
            else
            {
                emailAddresses.Add(name);
                return true;
            }
        }

        /// <summary>
        /// Linear, case-sensitive scan that stops at the first match.
        /// </summary>
        public bool Exist(string name)
        {
            bool result = false;
            foreach (string eName in emailAddresses)
            {
                if (eName == name)
                {
                    result = true;
                    break;
                }
            }

            return result;
        }

        /// <summary>
        /// Removes only the first matching entry; a name that is not in the list leaves it
        /// unchanged.
        /// </summary>
        public void Remove(string name)
        {
            for (int i = 0; i < emailAddresses.Count; ++i)
            {
                if (emailAddresses[i] == name)
                {
                    emailAddresses.Remove(emailAddresses[i]);
                    return;
                }
            }
        }

        /// <summary>
        /// The index must be between 0 and the count minus one, or the List indexer throws.
        /// </summary>
        public string GetRecipient(int i)
        {
            return emailAddresses[i];
        }

        public void ReplaceRecipient(int i, string name)
        {
            // An index at or past the end is ignored, but a negative index still reaches the list
            // indexer and throws.
            if (i < emailAddresses.Count)
            {
                emailAddresses[i] = name;
            }
        }
        /// <summary>
        /// Compares current Email recipient to other Email Recipient
        /// </summary>
        public bool CompareTo(IEmailRecipient otherEmailAddress)
        {
            bool results = true;
            // After name, category and comment match, the counts must be equal and each of this
            // group's addresses must exist in the other. Order does not matter, so [a, b] matches
            // [b, a].
            if (!this.Name.Equals(otherEmailAddress.Name) ||
                this.Category != otherEmailAddress.Category ||
                !this.Comment.Equals(otherEmailAddress.Comment))
            {
                results = false;
            }
            else if (this.GetNumberOfRecipients() != otherEmailAddress.GetNumberOfRecipients())
            {
                results = false;
            }
            else
            {
                foreach (string eName in emailAddresses)
                {
                    if (!otherEmailAddress.Exist(eName))
                    {
                        results = false;
                        break;
                    }
                }
            }
            
            return results;
        }

        #endregion IEmailRecipient Members
    }
}

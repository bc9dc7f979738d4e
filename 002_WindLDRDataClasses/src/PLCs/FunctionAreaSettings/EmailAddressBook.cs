/* WPF independent */
using System;
using System.Collections.Generic;
using WindLDR.CommonInterfaces;

using WindLDR.Globals;
using Enums = WindLDR.Globals.Enums;
namespace WindLDR.DataClasses.PLCs.FunctionAreaSettings
{
    public class EmailAddressBook : IEmailAddressBook
    {
        /// <summary>
        /// Cap on the number of entries, enforced by AddEmailRecipient.
        /// </summary>
        public const int MaximumEmailCount = 255;
        public const int MaximumEmailName = 255;
        private List<IEmailRecipient> emailRecipientList = new List<IEmailRecipient>();

        public EmailAddressBook()
        {
        }

        /// <summary>
        /// Groups are rebuilt as new EmailGroup objects with the same name, comment and member
        /// names. Every other recipient is added as the same object, so it is shared with the copy.
        /// </summary>
        public IEmailAddressBook Clone()
        {
            IEmailAddressBook emailAddressBook = new EmailAddressBook();

            foreach (IEmailRecipient emailRecipient in emailRecipientList)
            {
                if (emailRecipient.Category == Enums.EmailRecipientCategory.EmailGroup)
                {
                    IEmailRecipient newEmailRecipient = new EmailGroup(emailRecipient.Name, emailRecipient.Comment);

                    for (int i = 0; i < emailRecipient.GetNumberOfRecipients(); i++)
                    {
                        newEmailRecipient.Add(emailRecipient.GetRecipient(i));
                    }

                    emailAddressBook.AddEmailRecipient(newEmailRecipient);
                }
                else
                {
                    emailAddressBook.AddEmailRecipient(emailRecipient);
                }
            }

            return emailAddressBook;
        }

        public int GetNumberOfEmailRecipients()
        {
            return emailRecipientList.Count;
        }

        /// <summary>
        /// Returns null for an index below zero or at or past the end.
        /// </summary>
        public IEmailRecipient GetEmailRecipient(int index)
        {
            IEmailRecipient emailRecipient = null;

            if ((0 <= index) && (index < emailRecipientList.Count))
            {
                emailRecipient = emailRecipientList[index];
            }

            return emailRecipient;
        }

        /// <summary>
        /// Returns 0 both when the first entry matches and when no entry does, so callers need
        /// Exist to tell the two apart.
        /// </summary>
        public int GetEmailRecipientIndex(string name)
        {
            int index = 0;

            for (int i = 0; i < emailRecipientList.Count; i++)
            {
                if (emailRecipientList[i].Name == name)
                {
                    index = i;
                    break;
                }
            }

            return index;
        }

        /// <summary>
        /// Returns false and adds nothing once 255 entries are held; names are not checked for
        /// duplicates.
        /// </summary>
        public bool AddEmailRecipient(IEmailRecipient recipient)
        {
            bool status = false;

            if (emailRecipientList.Count < MaximumEmailCount)
            {
                emailRecipientList.Add(recipient);
                status = true;
            }
            return status;
        }

        /// <summary>
        /// Returns false when the index is at or past the end.
        /// </summary>
        public bool RemoveEmailRecipientAt(int index)
        {
            bool status = false;

            if (index < emailRecipientList.Count)
            {
                emailRecipientList.RemoveAt(index);
                status = true;
            }
            return status;
        }

        /// <summary>
        /// Removes only the first entry with this name; the match is ordinal via ==.
        /// </summary>
        public bool RemoveEmailRecipient(string name)
        {
            bool status = false;

            for (int i = 0; i < emailRecipientList.Count; i++)
            {
                if (emailRecipientList[i].Name == name)
                {
                    emailRecipientList.RemoveAt(i);
                    status = true;
                    break;
                }
            }

            return status;
        }

        /// <summary>
        /// Overwrites in place, so the count and the cap are unaffected.
        /// </summary>
        public bool ReplaceEmailRecipient(int index, IEmailRecipient recipient)
        {
            bool status = false;

            if (index < emailRecipientList.Count)
            {
                emailRecipientList[index] = recipient;
                status = true;
            }

            return status;
        }

        public bool Exist(string name)
        {
            bool status = false;

            for (int i = 0; i < emailRecipientList.Count; i++)
            {
                if (emailRecipientList[i].Name == name)
                {
                    status = true;
                    break;
                }
            }

            return status;
        }

        /// <summary>
        /// Removes from the front until the list is empty; on an empty book it does nothing.
        /// </summary>
        public void ClearAllEmailRecipients()
        {
            while (0 < emailRecipientList.Count)
            {
                RemoveEmailRecipientAt(0);
            }
        }

        /// <summary>
        /// Order-sensitive: the counts must be equal, then each pair at the same index must match
        /// by the entry's own CompareTo, so the same entries in another order compare unequal.
        /// </summary>
        public bool CompareTo(IEmailAddressBook otherEmailAddressBook)
        {
            bool status = emailRecipientList.Count.Equals(otherEmailAddressBook.GetNumberOfEmailRecipients());

            if (status)
            {
                for (int i = 0; i < emailRecipientList.Count; i++)
                {
                    if (!emailRecipientList[i].CompareTo(otherEmailAddressBook.GetEmailRecipient(i)))
                    {
                        status = false;
                        break;
                    }
                }
            }

            return status;
        }
    }
}

/*
 * Carries a change to one address-book recipient into the emails and groups that refer to it by
 * name. For a rename, two methods match on the recipient's OldName and write in its Name: one for
 * the To and Cc lists of every email, one for every group in the address book. For a deletion, two
 * methods match on the current Name and remove it. Both group methods ignore a recipient that is
 * itself an EmailGroup, and the email methods act only on the first matching entry of each list.
 */
using System.Collections.Generic;
using System.Linq;
using WindLDR.CommonInterfaces;
using WindLDR.DataClasses.PLCs.FunctionAreaSettings;
using WindLDR.Globals;
using Enums = WindLDR.Globals.Enums;

namespace CommonClasses
{
    public class EmailEditorHelper
    {
        //Once the email address is updated!
        public static void UpdateToAndCCAddressOfAllEmails(IEmailRecipient address, ref IEmails emails)
        {
            // For each email, the To list and then the Cc list are searched separately. i counts
            // from -1, so after a break it holds the index of the match. For example, a To list
            // [A, B, C] with OldName B stops at i = 1 and replaces entry 1. With no match the loop
            // ends with bMatchFound false and nothing changes.
            foreach (IEmail anEmail in emails.EmailList)
            {
                int i = -1;
                bool bMatchFound = false;
                foreach (IEmailRecipient name in anEmail.ListToEmailAddress)
                {
                    i++;
                    if (name.Name == address.OldName)
                    {
                        bMatchFound = true;
                        break;
                    }
                }
                //If found we need to update to name
                if (i >= 0 && bMatchFound)
                {
                    // The matched slot is replaced by the changed recipient object itself. Then
                    // the email's name-based remove and add are called with the old and new names.
                    // All of this happens after the loop has exited, not during enumeration.
                    anEmail.ListToEmailAddress[i] = address;
                    anEmail.RemoveToRecipient(address.OldName);
                    anEmail.AddToRecipient(address.Name);
                }

                i = -1;
                bMatchFound = false;
                foreach (IEmailRecipient name1 in anEmail.ListCcEmailAddress)
                {
                    i++;
                    if (name1.Name == address.OldName)
                    {
                        bMatchFound = true;
                        break;
                    }
                }
                //If found we need to update to name
                if (i >= 0 && bMatchFound)
                {
                    anEmail.ListCcEmailAddress[i] = address;
                    anEmail.RemoveCcRecipient(address.OldName);
                    anEmail.AddCcRecipient(address.Name);
                }
            }
        }

        //Once the email address is updated!
        public static void UpdateEmailAddressBook(IEmailRecipient changedAddress, ref IEmailAddressBook addressBook)
        {
            // A renamed group is not pushed into other groups; only individual recipients are.
            if (changedAddress is EmailGroup)
            {
                //No need to broadcast
                return;
            }

            // The count is read once before the loop, and items are fetched by index. An item
            // whose Category is Group is cast to EmailGroup, which throws InvalidCastException if
            // the item is some other type.
            int count = addressBook.GetNumberOfEmailRecipients();
            for (int i = 0; i < count; i++)
            {
                IEmailRecipient item = addressBook.GetEmailRecipient(i);
                if (item.Category == Enums.EmailRecipientCategory.Group)
                {
                    EmailGroup aGroup = (EmailGroup)item;
                    if (aGroup.Exist(changedAddress.OldName))
                    {
                        // The old name is removed before the new one is added, and only groups
                        // that contain the old name are changed.
                        aGroup.Remove(changedAddress.OldName);
                        aGroup.Add(changedAddress.Name);
                    }
                }
            }
        }

        //Once the email is deleted in the address book!
        public static void RemoveEmailAddressFromGroup(IEmailRecipient changedAddress, ref IEmailAddressBook addressBook)
        {
            if (changedAddress is EmailGroup)
            {
                //No need to broadcast
                return;
            }

            int count = addressBook.GetNumberOfEmailRecipients();
            for (int i = 0; i < count; i++)
            {
                IEmailRecipient item = addressBook.GetEmailRecipient(i);
                if (item.Category == Enums.EmailRecipientCategory.Group)
                {
                    EmailGroup aGroup = (EmailGroup)item;
                    // Deletion matches on the recipient's current Name, not OldName.
                    if (aGroup.Exist(changedAddress.Name))
                    {
                        aGroup.Remove(changedAddress.Name);
                    }
                }
            }
        }

        /// <summary>
        /// Removes the To and cc people from all email
        /// </summary>
        /// <param name="address"></param>
        public static void RemoveToAndCcAddressFromAllEmails(IEmailRecipient address, ref IEmails emails)
        {
            foreach (IEmail anEmail in emails.EmailList)
            {
                int i = -1;
                bool bMatchFound = false;
                IEmailRecipient ToAddress = null;
                foreach (IEmailRecipient name in anEmail.ListToEmailAddress)
                {
                    i++;
                    if (name.Name == address.Name)
                    {
                        bMatchFound = true;
                        ToAddress = name;
                        break;
                    }
                }
                //If found we need to remove it
                if (i >= 0 && bMatchFound)
                {
                    // Unlike the rename path, this passes the matched recipient object from the
                    // list to the remove call rather than a name string.
                    anEmail.RemoveToRecipient(ToAddress);
                }

                i = -1;
                bMatchFound = false;
                IEmailRecipient ccAddress = null;
                foreach (IEmailRecipient name1 in anEmail.ListCcEmailAddress)
                {
                    i++;
                    if (name1.Name == address.Name)
                    {
                        bMatchFound = true;
                        ccAddress = name1;
                        break;
                    }
                }
                //If found we need to remove it
                if (i >= 0 && bMatchFound)
                {
                    anEmail.RemoveCcRecipient(ccAddress);
                }
            }
        }
    }
}

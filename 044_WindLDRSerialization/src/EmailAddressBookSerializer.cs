/*
 * Reads and writes an email address book as binary data on a FileStream that the caller owns and
 * positions. The layout is an Int32 recipient count, then per recipient an Int32 category and the
 * name and comment as BinaryWriter length-prefixed strings. Groups alone add an Int32 member count
 * followed by the member strings. The reader and writer are left unclosed, so the stream stays
 * open after either call.
 */
using System.IO;

using WindLDR.CommonInterfaces;
using WindLDR.DataClasses.PLCs.FunctionAreaSettings;

namespace WindLDR.Serialization
{
    /// <summary>
    /// serialiser to read and write an address book for Email Function Area Settings.
    /// </summary>
    class EmailAddressBookSerializer
    {
        public IEmailAddressBook ReadEmailAddressBook(FileStream fileStream)
        {
            IEmailAddressBook addressBook = new EmailAddressBook();
            try
            {
                BinaryReader reader = new BinaryReader(fileStream);
                int nRecipients = reader.ReadInt32();

                for (int i = 0; i < nRecipients; i++)
                {
                    // The category is cast straight from the stored Int32, so any value other than
                    // Group or DirectAddress falls through to the data register case below.
                    Globals.Enums.EmailRecipientCategory recipientCategory = (Globals.Enums.EmailRecipientCategory)reader.ReadInt32();
                    string recipientName = reader.ReadString();
                    string recipientComment = reader.ReadString();

                    IEmailRecipient recipient;

                    if (recipientCategory == Globals.Enums.EmailRecipientCategory.Group)
                    {
                        recipient = new EmailGroup(recipientName, recipientComment);
                        // Only groups carry a member list, matching what the writer emits.
                        int nMembers = reader.ReadInt32();

                        for (int j = 0; j < nMembers; j++)
                        {
                            recipient.Add(reader.ReadString());
                        }
                    }
                    else if (recipientCategory == Globals.Enums.EmailRecipientCategory.DirectAddress)
                    {
                        recipient = new EmailAddressDirect(recipientName, recipientComment);
                    }
                    else
                    {
                        recipient = new EmailAddressDataRegister(recipientName, recipientComment);
                    }

                    addressBook.AddEmailRecipient(recipient);
                }
            }
            catch
            {
                // Any read failure, such as data ending early, discards the partial book and
                // returns null.
                return null;
            }

            return addressBook;
        }

        public void WriteEmailAddressBook(IEmailAddressBook emailAddressBook, FileStream fileStream)
        {
            try
            {
                int nRecipients = emailAddressBook.GetNumberOfEmailRecipients();
                BinaryWriter writer = new BinaryWriter(fileStream);
                writer.Write(nRecipients);

                for (int i = 0; i < nRecipients; i++)
                {
                    IEmailRecipient recipient = emailAddressBook.GetEmailRecipient(i);
                    // Category, name and comment are written in the order the reader expects.
                    writer.Write((int)recipient.Category);
                    writer.Write(recipient.Name);
                    writer.Write(recipient.Comment);
                    if (recipient.Category == Globals.Enums.EmailRecipientCategory.Group)
                    {
                        // The member count is written before the members so the reader knows how
                        // many strings follow.
                        writer.Write(recipient.GetNumberOfRecipients());
                        for (int j = 0; j < recipient.GetNumberOfRecipients(); j++)
                        {
                            writer.Write(recipient.GetRecipient(j));
                        }
                    }                    
                }
            }                        

            catch 
            {
                // The bare throw passes the exception on with its stack trace intact; the catch
                // adds nothing else.
                throw;
            }
       }
    }
}

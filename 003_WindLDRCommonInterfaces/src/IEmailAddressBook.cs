/*
 * Address book of e-mail recipients reached by index or by name. Add, both removes and replace
 * report success as bool. Clone returns another address book, and CompareTo takes one and returns
 * bool.
 */
namespace WindLDR.CommonInterfaces
{
    #region public interface IEmailAddressBook

    public interface IEmailAddressBook
    {
        int GetNumberOfEmailRecipients();

        IEmailRecipient GetEmailRecipient(int index);

        int GetEmailRecipientIndex(string name);

        bool AddEmailRecipient(IEmailRecipient recipient);

        bool RemoveEmailRecipientAt(int index);

        bool RemoveEmailRecipient(string name);

        bool ReplaceEmailRecipient(int index, IEmailRecipient recipient);

        bool Exist(string name);

        void ClearAllEmailRecipients();

        IEmailAddressBook Clone();
        bool CompareTo(IEmailAddressBook otherEmailAddressBook);
    }
    #endregion
}

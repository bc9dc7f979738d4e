/*
 * A recipient entry with a name, a read-only category, a comment, and old and new names. It also
 * keeps its own list of names, which is counted, added to, checked, removed by value, and read or
 * replaced by index.
 */
namespace WindLDR.CommonInterfaces
{
    using WindLDR.Globals.Enums;

    #region public interface IEmailRecipient

    public interface IEmailRecipient
    {
        string Name { get; set; }
        EmailRecipientCategory Category { get;}

        string Comment { get; set; }
        string NewName { get; set; }
        string OldName { get; set; }

        int GetNumberOfRecipients();

        bool Add(string name);

        bool Exist(string name);

        void Remove(string name);

        string GetRecipient(int i);

        void ReplaceRecipient(int i, string name);
        bool CompareTo(IEmailRecipient otherEmailAddress);
    }

    #endregion
}

/*
 * Represents a recipient that is a single address. The constructor sets Name, NewName and OldName
 * to that same address, and Category is fixed. The member-list methods of the recipient interface
 * are stubs that report one recipient and accept none. CompareTo checks Name, Category and Comment
 * only.
 */
using System;
using WindLDR.CommonInterfaces;
using WindLDR.Globals;
using Enums = WindLDR.Globals.Enums;

namespace WindLDR.DataClasses.PLCs.FunctionAreaSettings
{
    public class EmailAddressDataRegister : IEmailRecipient
    {
        private String name;
        /// <summary>
        /// NewName and OldName start as the constructor's address and change only through their own
        /// setters; Name's setter leaves them as they were.
        /// </summary>
        private String newName;
        private String oldName;
        private String comment;
        public EmailAddressDataRegister(String address, String comment)
        {
            this.name = address;
            this.Comment = comment;
            this.newName = address;
            this.oldName = address;
        }

        #region IEmailRecipient Members

        public String Name
        {
            get { return this.name; }
            set { this.name = value; }
        }

        public Enums.EmailRecipientCategory Category
        {
            get { return Enums.EmailRecipientCategory.AddressRegister; }
        }

        public String Comment
        {
            get { return comment; }
            set { comment = value; }
        }

        public String NewName
        {
            get { return this.newName; }
            set { this.newName = value; }
        }

        public String OldName
        {
            get { return this.oldName; }
            set { this.oldName = value; }
        }


        /// <summary>
        /// Always 1, while GetRecipient returns null for any index, so a loop over members gets
        /// null rather than the address.
        /// </summary>
        public int GetNumberOfRecipients()
        {
            return 1;
        }

        /// <summary>
        /// Always refuses, because this recipient cannot hold members.
        /// </summary>
        public bool Add(string name)
        {
            return false;
        }

        /// <summary>
        /// True only for an exact, case-sensitive match with Name.
        /// </summary>
        public bool Exist(string name)
        {
            if (name == this.name) return true;
            return false;
        }

        public void Remove(string name)
        {
            //dummy function
        }

        public String GetRecipient(int i)
        {
            //Dummy function
            return null;
        }

        public void ReplaceRecipient(int i, String name)
        {
            //Dummy function
        }

        /// <summary>
        /// NewName and OldName are not compared, so two instances that differ only there compare
        /// equal.
        /// </summary>
        public bool CompareTo(IEmailRecipient otherEmailAddress)
        {
            bool status = true;

            if (!(this.Name.Equals(otherEmailAddress.Name))
            ||  !(this.Category.Equals(otherEmailAddress.Category))
            ||  !(this.Comment.Equals(otherEmailAddress.Comment)))
            {
                status = false;
            }

            return status;
        }

        #endregion
    }
}

using System;
using System.Collections.Generic;

namespace WindOINV3.CDC
{
    /// <summary>
    /// This is the class storing the user's password information.
    /// </summary>
    public class UserPasswordCDC : global::System.ICloneable
    {
        //To store the user ID.
        private short m_sUserID;
        //To store the user name.
        private string m_strUserName;
        //To store the user password.
        private string m_strUserPassword;
        // To store the group membership information.
        private short m_sGroupMembershipInfo;

        /// <summary>
        /// The user ID is internally generated.
        /// </summary>
        public short UserID
        {
            get
            {
                return m_sUserID;
            }
            set
            {
                m_sUserID = value;
            }
        }

        /// <summary>
        /// The user name.
        /// </summary>
        public string UserName
        {
            get
            {
                return m_strUserName;
            }
            set
            {
                m_strUserName = value;
            }
        }


        /// <summary>
        /// The user password.
        /// </summary>
        public string UserPassword
        {
            get
            {
                return m_strUserPassword;
            }
            set
            {
                m_strUserPassword = value;
            }
        }
        /// <summary>
        /// A bit-map type information showing which groups the user belongs to.
        /// </summary>
        public short GroupMembershipInfo
        {
            get
            {
                return m_sGroupMembershipInfo;
            }
            set
            {
                m_sGroupMembershipInfo = value;
            }
        }

        //To store the group CDCs.
        private List<global::WindOINV3.Common.CDC.GroupPasswordCDC> m_arrGroupPasswordCDC = new List<global::WindOINV3.Common.CDC.GroupPasswordCDC>();

        /// <summary>
        /// The group membership icons and their corresponding Choices CDCs.
        /// The groups any user belongs to are a sub-set of the user database.
        /// </summary>
        public List<global::WindOINV3.Common.CDC.GroupPasswordCDC> GroupPassword
        {
            get
            {
                return this.m_arrGroupPasswordCDC;
            }
            set
            {
                this.m_arrGroupPasswordCDC = value;
            }
        }

        /// <summary>
        /// Returns a string indicating the groups the current user belongs to.
        /// </summary>
        public string AssignedGroups
        {
            get
            {
                // Example: groups "A" and "B" give "A, B". No groups give an empty string.
                string returnValue = string.Empty;
                string delimStr = ", ";
                foreach (global::WindOINV3.Common.CDC.GroupPasswordCDC gpCDC in m_arrGroupPasswordCDC)
                {
                    returnValue += gpCDC.GroupName;
                    returnValue += delimStr;
                }

                // Only the final delimiter is removed, so a group name that ends in a comma or
                // space keeps those characters.
                if (returnValue.EndsWith(delimStr, StringComparison.Ordinal))
                    returnValue = returnValue.Substring(0, returnValue.Length - delimStr.Length);
                return returnValue;
            }
        }

        private int wrokItem;

        /// <summary>
        /// Copied by the copy constructor but not used anywhere in this class.
        /// </summary>
        public int WorkItem
        {
            get { return wrokItem; }
            set { wrokItem = value; }
        }


        //It is the constructor for this class.
        public UserPasswordCDC()
        {

            // The field initialiser has already made a list; this assignment replaces it with
            // another empty one.
            GroupPassword  = new List<global::WindOINV3.Common.CDC.GroupPasswordCDC>();
            // -1 marks a user whose ID has not been assigned yet.
            m_sUserID = -1;
            m_strUserName = "";//set it as a blank string initially.
            m_strUserPassword = "";//set it as a blank string initially.
            m_sGroupMembershipInfo = 0;//set it to 0 initially.
            this.WorkItem = 0;
        }

        // This method should be called in order to deep copy this object
        public UserPasswordCDC(UserPasswordCDC a_UserPasswordCDC)
        {
            // With a null source every field keeps its field-initialiser or type default: UserID
            // 0, null name and password, and an empty group list.
            if (a_UserPasswordCDC == null)
                return;

            this.GroupMembershipInfo = a_UserPasswordCDC.GroupMembershipInfo;
            this.GroupPassword = new List<global::WindOINV3.Common.CDC.GroupPasswordCDC>();
            this.UserID = a_UserPasswordCDC.UserID;
            this.UserName = a_UserPasswordCDC.UserName;
            this.UserPassword = a_UserPasswordCDC.UserPassword;

            if (a_UserPasswordCDC.GroupPassword != null)
            {
                foreach (global::WindOINV3.Common.CDC.GroupPasswordCDC item in a_UserPasswordCDC.GroupPassword)
                {
                    // Groups are cloned one by one so that editing the copy leaves the source's
                    // groups alone.
                    this.GroupPassword.Add((global::WindOINV3.Common.CDC.GroupPasswordCDC)item.Clone());
                }
            }

            this.WorkItem = a_UserPasswordCDC.WorkItem;
        }

        //This function will set a given bit (0 or 1) index of a integer.
        public void SetBit(int a_iBitIndex, ref System.Int16 a_sData)
        {
            a_sData = (short)(a_sData | (1 << a_iBitIndex));
        }

        //This function will get a given bit (0 or 1) index of a integer.
        public int GetBit(int a_iBitIndex, System.Int16 a_sData)
        {
            return ((a_sData >> a_iBitIndex) & 1);
        }

        public virtual object Clone()
        {
            return new UserPasswordCDC(this);
        }
    }
}

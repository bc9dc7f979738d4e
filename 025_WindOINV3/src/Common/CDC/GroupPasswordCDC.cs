/*
 * Holds one security group's number, name and authority bits as a serializable record that can be
 * copied. Clone builds its copy through the copy constructor and returns it as object, so callers
 * cast it back.
 */
using System;

namespace WindOINV3.Common.CDC
{
    /// <summary>
    /// One security group: its number, its name and its authority, one bit per operation.
    /// </summary>
    [Serializable]
    public class GroupPasswordCDC : ICloneable
    {
        private int groupID;
        private string groupName;
        private int groupAuthority;

        public int GroupID
        {
            get { return this.groupID; }
            set { this.groupID = value; }
        }

        public string GroupName
        {
            get { return this.groupName; }
            set { this.groupName = value; }
        }

        public int GroupAuthority
        {
            get { return this.groupAuthority; }
            set { this.groupAuthority = value; }
        }

        /// <summary>
        /// A new group has number 0, no authority bits and an empty, not null, name.
        /// </summary>
        public GroupPasswordCDC()
        {
            this.groupID = 0;
            this.groupName = string.Empty;
            this.groupAuthority = 0;
        }

        /// <summary>
        /// The source must not be null; its name string is shared, which is harmless because
        /// strings can't change.
        /// </summary>
        public GroupPasswordCDC(GroupPasswordCDC a_GroupPasswordCDC)
        {
            this.groupID = a_GroupPasswordCDC.groupID;
            this.groupName = a_GroupPasswordCDC.groupName;
            this.groupAuthority = a_GroupPasswordCDC.groupAuthority;
        }

        public object Clone()
        {
            return new GroupPasswordCDC(this);
        }
    }
}

using System;
using System.Collections.Generic;

namespace TCE.ICore.Data
{
    /// <summary>
    /// One tag name of an Allen-Bradley tag file; members of structures and arrays are its
    /// children.
    /// </summary>
    [Serializable]
    public class UserTagName
    {
        /// <summary>
        /// 1 to 0xFFFF once the tag is in use; 0 before.
        /// </summary>
        public int ID { get; set; }

        public string TagName { get; set; }

        public string DataType { get; set; }

        /// <summary>
        /// "Controller", or the name of the program the tag belongs to.
        /// </summary>
        public string Scope { get; set; }

        public UserTagName ParentTag { get; set; }

        public List<UserTagName> ChildTagNameList { get; set; }
    }
}
